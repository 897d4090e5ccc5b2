/*
 * Loads, updates and deletes one UsuarioPerfil row, which links a UsuarioId to a PerfilId, for a
 * caller holding a SdtUsuarioPerfil. SetSDT must attach that SDT first, because every entry point
 * reads and writes bcUsuarioPerfil. LoadKey, Save and Update each swap in the local message list,
 * copy the SDT into the A and Z fields with RowToVars16, do the work, copy the fields back with
 * VarsToRow16 and restore the caller's list. SaveImpl chooses delete or Update0P16 from Gx_mode.
 * Both check the stored row against the Z snapshot, run their cursor, mark the table in the smart
 * cache and leave a success text that AfterTrn posts.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs.seguridad {
   /// <summary>
   /// Business-component handler for one UsuarioPerfil row, keyed by UsuarioPerfilId. A fields
   /// hold current values, Z fields the values last read; public entry points work on a local message list; AnyError gates every step. The callers only load,
   /// update and delete rows, so there is no insert.
   /// </summary>
   public class usuarioperfil_bc : GeneXus.Http.GXHttpHandler, GeneXus.Utils.IGxSilentTrn
   {
      /// <summary>
      /// Only the context and the Default data store are taken here. pr_default, the buffers and
      /// the message lists are assigned only in initialize, which must run before any cursor or
      /// message call.
      /// </summary>
      public usuarioperfil_bc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// The success text is posted only when EndLevel0P16 flagged the transaction as ended, that
      /// is, when no error remained. The text is cleared on every path, so a later failing call
      /// cannot post an earlier success again.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( endTrnMsgTxt)) ) )
            {
               GX_msglist.addItem(endTrnMsgTxt, endTrnMsgCod, 0, "", true);
            }
            trnEnded = 0;
         }
         endTrnMsgTxt = "";
      }

      /// <summary>
      /// Copies the current values into the snapshot that CheckOptimisticConcurrency0P16 and
      /// SaveImpl compare against. Called right after a read, it makes the snapshot equal the
      /// stored row.
      /// </summary>
      protected void ZM0P16( )
      {
         Z16UsuarioPerfilId = A16UsuarioPerfilId;
         Z15UsuarioId = A15UsuarioId;
         Z8PerfilId = A8PerfilId;
      }

      /// <summary>
      /// Both foreign keys are checked, so one call can report both.
      /// </summary>
      protected void CheckExtendedTable0P16( )
      {
         /* Using cursor BC000P4 */
         pr_default.execute(2, new Object[] {A15UsuarioId});
         // Status 101 is the not-found status that every lookup in this class tests for.
         if ( (pr_default.getStatus(2) == 101) )
         {
            GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Usuario", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USUARIOID");
            AnyError = 1;
         }
         pr_default.close(2);
         /* Using cursor BC000P5 */
         pr_default.execute(3, new Object[] {A8PerfilId});
         if ( (pr_default.getStatus(3) == 101) )
         {
            GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Perfil", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "PERFILID");
            AnyError = 1;
         }
         pr_default.close(3);
      }

      /// <summary>
      /// Existence test only: RcdFound16 becomes 1 or 0 and no fields are loaded.
      /// </summary>
      protected void GetKey0P16( )
      {
         /* Using cursor BC000P3 */
         pr_default.execute(1, new Object[] {A16UsuarioPerfilId});
         // Example: status 101 gives 0. Any other status gives 1.
         RcdFound16 = (short)((pr_default.getStatus(1) != 101) ? 1 : 0);
         pr_default.close(1);
      }

      /// <summary>
      /// Reads the row of A16UsuarioPerfilId into the A fields and the Z snapshot.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC000P3 */
         pr_default.execute(1, new Object[] {A16UsuarioPerfilId});
         // The flag is cleared first so a miss never keeps the result of an earlier read. On a
         // miss the A fields keep their prior values and the snapshot is not refreshed.
         RcdFound16 = 0;
         if ( (pr_default.getStatus(1) != 101) )
         {
            RcdFound16 = 1;
            A15UsuarioId = BC000P3_A15UsuarioId[0];
            A8PerfilId = BC000P3_A8PerfilId[0];
            ZM0P16( ) ;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Status 103 means the row is locked; 101, or a stored column that differs from the Z
      /// snapshot, means it was deleted or changed since it was read.
      /// </summary>
      protected void CheckOptimisticConcurrency0P16( )
      {
         /* Using cursor BC000P2 */
         pr_default.execute(0, new Object[] {A16UsuarioPerfilId});
         // Cursor 0 reads with UPDLOCK, and it is closed only in EndLevel0P16. The row therefore
         // stays held while the update or delete that follows runs.
         if ( (pr_default.getStatus(0) == 103) )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"UsuarioPerfil"}), "RecordIsLocked", 1, "");
            AnyError = 1;
         }
         else if ( (pr_default.getStatus(0) == 101) || ( Z15UsuarioId != BC000P2_A15UsuarioId[0] ) || ( Z8PerfilId != BC000P2_A8PerfilId[0] ) )
         {
            // Example: the row is loaded with UsuarioId 3 and the stored value later becomes 4.
            // The snapshot 3 differs from the stored 4, so the save is refused as
            // RecordWasChanged.
            GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"UsuarioPerfil"}), "RecordWasChanged", 1, "");
            AnyError = 1;
         }
      }

      /// <summary>
      /// The foreign keys are checked before the locking read. The UPDATE runs only if both steps
      /// left AnyError at 0. EndLevel0P16 runs on every path, so cursor 0 is always closed.
      /// </summary>
      protected void Update0P16( )
      {
         CheckExtendedTable0P16( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0P16( ) ;
         }
         if ( AnyError == 0 )
         {
            /* Using cursor BC000P6 */
            pr_default.execute(4, new Object[] {A15UsuarioId, A8PerfilId, A16UsuarioPerfilId});
            pr_default.close(4);
            // The cache is marked as soon as the statement has run, even when its status then
            // reports a lock.
            dsDefault.SmartCacheProvider.SetUpdated("UsuarioPerfil");
            if ( (pr_default.getStatus(4) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"UsuarioPerfil"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else
            {
               // The row is reread, so Z again matches the stored row.
               getByPrimaryKey( ) ;
               // The text is only stored here. AfterTrn posts it later, and only if no error
               // remains.
               endTrnMsgTxt = context.GetMessage( "GXM_sucupdated", "");
               endTrnMsgCod = "SuccessfullyUpdated";
            }
         }
         EndLevel0P16( ) ;
      }

      /// <summary>
      /// Only the concurrency check runs before the delete; no table references UsuarioPerfil.
      /// </summary>
      protected void delete( )
      {
         CheckOptimisticConcurrency0P16( ) ;
         if ( AnyError == 0 )
         {
            /* No cascading delete specified. */
            /* Using cursor BC000P7 */
            pr_default.execute(5, new Object[] {A16UsuarioPerfilId});
            // No status is read after the DELETE, so the success text is set whenever the
            // concurrency check passed.
            pr_default.close(5);
            dsDefault.SmartCacheProvider.SetUpdated("UsuarioPerfil");
            endTrnMsgTxt = context.GetMessage( "GXM_sucdeleted", "");
            endTrnMsgCod = "SuccessfullyDeleted";
         }
         EndLevel0P16( ) ;
      }

      /// <summary>
      /// Closes cursor 0, which CheckOptimisticConcurrency0P16 leaves open. The transaction is
      /// flagged as ended only without errors, and that flag is what lets AfterTrn post the success
      /// text.
      /// </summary>
      protected void EndLevel0P16( )
      {
         pr_default.close(0);
         if ( AnyError == 0 )
         {
            trnEnded = 1;
         }
      }

      protected bool IsIns( )
      {
         return (StringUtil.StrCmp(Gx_mode, "INS")==0)  ;
      }

      protected bool IsDlt( )
      {
         return (StringUtil.StrCmp(Gx_mode, "DLT")==0)  ;
      }

      protected bool IsUpd( )
      {
         return (StringUtil.StrCmp(Gx_mode, "UPD")==0)  ;
      }

      /// <summary>
      /// The Z values travel inside the SDT, so a later Save or Update can check the stored row
      /// against them.
      /// </summary>
      public void VarsToRow16( SdtUsuarioPerfil obj16 )
      {
         obj16.gxTpr_Mode = Gx_mode;
         obj16.gxTpr_Usuarioperfilid = A16UsuarioPerfilId;
         obj16.gxTpr_Usuarioid = A15UsuarioId;
         obj16.gxTpr_Perfilid = A8PerfilId;
         obj16.gxTpr_Usuarioperfilid_Z = Z16UsuarioPerfilId;
         obj16.gxTpr_Usuarioid_Z = Z15UsuarioId;
         obj16.gxTpr_Perfilid_Z = Z8PerfilId;
      }

      /// <summary>
      /// The inverse of VarsToRow16. The SDT's Z values replace the snapshot, so a Z edited on the
      /// SDT changes what the concurrency and key checks compare against.
      /// </summary>
      public void RowToVars16( SdtUsuarioPerfil obj16 )
      {
         Gx_mode = obj16.gxTpr_Mode;
         A16UsuarioPerfilId = obj16.gxTpr_Usuarioperfilid;
         A15UsuarioId = obj16.gxTpr_Usuarioid;
         A8PerfilId = obj16.gxTpr_Perfilid;
         Z16UsuarioPerfilId = obj16.gxTpr_Usuarioperfilid_Z;
         Z15UsuarioId = obj16.gxTpr_Usuarioid_Z;
         Z8PerfilId = obj16.gxTpr_Perfilid_Z;
      }

      /// <summary>
      /// Loads by key. A missing key leaves INS mode and an empty row in the SDT, and reports
      /// PrimaryKeyNotFound.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         // The caller's list is restored at the end, so this call's messages land only in
         // LclMsgLst, which GetMessages returns.
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         A16UsuarioPerfilId = (short)getParm(obj,0);
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         // The non-key fields are zeroed first, so a missing row leaves zeros rather than values
         // from an earlier load.
         A15UsuarioId = 0;
         A8PerfilId = 0;
         getByPrimaryKey( ) ;
         // Example: key 7 found gives UPD. Key 7 missing gives INS, which SaveImpl later refuses.
         Gx_mode = ((RcdFound16 == 0) ? "INS" : "UPD");
         // This runs even on a miss, so the snapshot then equals the zeroed fields.
         ZM0P16( ) ;
         VarsToRow16( bcUsuarioPerfil) ;
         if ( RcdFound16 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// The loaded row must still exist under its Z key: DLT deletes it, other modes update it.
      /// A row that was never loaded (INS) is refused, as there is no insert.
      /// </summary>
      protected void SaveImpl( )
      {
         GetKey0P16( ) ;
         // Comparing A16UsuarioPerfilId with its snapshot refuses a key changed after loading.
         // Example: a row loaded as 5 and then set to 6 gets CandidateKeyNotFound, even if row 6
         // exists.
         if ( ! IsIns( ) && ( RcdFound16 == 1 ) && ( A16UsuarioPerfilId == Z16UsuarioPerfilId ) )
         {
            if ( IsDlt( ) )
            {
               delete( ) ;
            }
            else
            {
               // Any mode other than INS or DLT is set to UPD before the update, and that mode is
               // written back to the SDT.
               Gx_mode = "UPD";
               /* Update record */
               Update0P16( ) ;
            }
         }
         else
         {
            GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
            AnyError = 1;
         }
         AfterTrn( ) ;
      }

      /// <summary>
      /// Starts from AnyError 0 and an empty list, saves the SDT's values and writes the results,
      /// including the mode, back into the SDT. The outcome is read afterwards through Errors and
      /// GetMessages.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars16( bcUsuarioPerfil) ;
         SaveImpl( ) ;
         VarsToRow16( bcUsuarioPerfil) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Outside UPD mode the stored row is loaded into a new SDT, the values set on this SDT are
      /// applied and that SDT is saved; its messages, errors and mode are adopted.
      /// </summary>
      protected void UpdateImpl( )
      {
         if ( IsUpd( ) )
         {
            SaveImpl( ) ;
         }
         else
         {
            SdtUsuarioPerfil cascadeSdt;
            GeneXus.Utils.IGxSilentTrn cascadeTrn;
            cascadeSdt = new SdtUsuarioPerfil(context);
            cascadeTrn = cascadeSdt.getTransaction();
            cascadeSdt.Load(A16UsuarioPerfilId);
            if ( cascadeTrn.Errors()==0 )
            {
               cascadeSdt.UpdateDirties(bcUsuarioPerfil);
               cascadeSdt.Save();
            }
            // The nested transaction's list replaces LclMsgLst and becomes the context's list.
            // Update restores the caller's list afterwards, and GetMessages then returns the
            // nested messages.
            LclMsgLst = cascadeTrn.GetMessages();
            AnyError = (short)(cascadeTrn.Errors());
            context.GX_msglist = LclMsgLst;
            if ( cascadeTrn.Errors()==0 )
            {
               // On success the nested SDT's mode and values become this handler's fields, and
               // Update then writes them into bcUsuarioPerfil.
               Gx_mode = cascadeTrn.GetMode();
               RowToVars16( cascadeSdt) ;
            }
         }
      }

      /// <summary>
      /// Returns true when AnyError is 0. The SDT's mode decides whether the save runs directly or
      /// through a fresh load in UpdateImpl.
      /// </summary>
      public bool Update( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars16( bcUsuarioPerfil) ;
         UpdateImpl( ) ;
         VarsToRow16( bcUsuarioPerfil) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// Collapses AnyError to 0 or 1.
      /// </summary>
      public int Errors( )
      {
         if ( AnyError == 0 )
            return (0) ;
         return 1 ;
      }

      public GeneXus.Application.msglist GetMessages( )
      {
         return LclMsgLst;
      }

      /// <summary>
      /// The mode is read from the attached SDT rather than from the field, so a mode set directly
      /// on the SDT is seen here. SetSDT must have run first.
      /// </summary>
      public string GetMode( )
      {
         Gx_mode = bcUsuarioPerfil.gxTpr_Mode;
         return Gx_mode ;
      }

      /// <summary>
      /// Keeps Gx_mode and the SDT's mode equal.
      /// </summary>
      public void SetMode( string lMode )
      {
         Gx_mode = lMode;
         bcUsuarioPerfil.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// When sdtToBc is 1 the fields are written into the SDT, otherwise read from it. An empty
      /// mode becomes INS.
      /// </summary>
      public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         bcUsuarioPerfil = (SdtUsuarioPerfil)(sdt);
         if ( StringUtil.StrCmp(bcUsuarioPerfil.gxTpr_Mode, "") == 0 )
         {
            bcUsuarioPerfil.gxTpr_Mode = "INS";
         }
         if ( sdtToBc == 1 )
         {
            VarsToRow16( bcUsuarioPerfil) ;
         }
         else
         {
            RowToVars16( bcUsuarioPerfil) ;
         }
      }

      public override void webExecute( )
      {
      }

      protected override void createObjects( )
      {
      }

      public override void cleanup( )
      {
      }

      /// <summary>
      /// Each buffer is a one-element array because every select reads at most one row, and
      /// getResults writes into element 0.
      /// </summary>
      public override void initialize( )
      {
         Gx_mode = "";
         endTrnMsgTxt = "";
         endTrnMsgCod = "";
         BC000P2_A16UsuarioPerfilId = new short[1] ;
         BC000P2_A15UsuarioId = new short[1] ;
         BC000P2_A8PerfilId = new short[1] ;
         BC000P3_A16UsuarioPerfilId = new short[1] ;
         BC000P3_A15UsuarioId = new short[1] ;
         BC000P3_A8PerfilId = new short[1] ;
         BC000P4_A15UsuarioId = new short[1] ;
         BC000P5_A8PerfilId = new short[1] ;
         BackMsgLst = new GeneXus.Application.msglist();
         LclMsgLst = new GeneXus.Application.msglist();
         // One buffer list per cursor, in cursor order; the update and delete return no columns.
         pr_default = new DataStoreProvider(context, new usuarioperfil_bc__default(),
            new Object[][] {
                new Object[] {
               BC000P2_A16UsuarioPerfilId, BC000P2_A15UsuarioId, BC000P2_A8PerfilId
               }
               , new Object[] {
               BC000P3_A16UsuarioPerfilId, BC000P3_A15UsuarioId, BC000P3_A8PerfilId
               }
               , new Object[] {
               BC000P4_A15UsuarioId
               }
               , new Object[] {
               BC000P5_A8PerfilId
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
      }

      GeneXus.Application.IGxContext GeneXus.Utils.IGxSilentTrn.context
      {
         get {
            return context ;
         }
         set {
            context = value ;
         }
      }

      private short AnyError ;
      /// <summary>
      /// 1 when the last key lookup found the row, otherwise 0.
      /// </summary>
      private short RcdFound16 ;
      /// <summary>
      /// Set to 1 by EndLevel0P16 and back to 0 by AfterTrn.
      /// </summary>
      private int trnEnded ;
      private short Z16UsuarioPerfilId ;
      private short A16UsuarioPerfilId ;
      private short Z15UsuarioId ;
      private short A15UsuarioId ;
      private short Z8PerfilId ;
      private short A8PerfilId ;
      private string Gx_mode ;
      private string endTrnMsgTxt ;
      private string endTrnMsgCod ;
      private SdtUsuarioPerfil bcUsuarioPerfil ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private short[] BC000P2_A16UsuarioPerfilId ;
      private short[] BC000P2_A15UsuarioId ;
      private short[] BC000P2_A8PerfilId ;
      private short[] BC000P3_A16UsuarioPerfilId ;
      private short[] BC000P3_A15UsuarioId ;
      private short[] BC000P3_A8PerfilId ;
      private short[] BC000P4_A15UsuarioId ;
      private short[] BC000P5_A8PerfilId ;
      private GeneXus.Application.msglist BackMsgLst ;
      private GeneXus.Application.msglist LclMsgLst ;
   }

   /// <summary>
   /// Cursors of usuarioperfil_bc, addressed by their index. Parameters bind from the ParDef lists.
   /// </summary>
   public class usuarioperfil_bc__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Static and built once, so all instances share the same cursor definitions.
      /// </summary>
      private static CursorDef[] def;

      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
            new ForEachCursor(def[0]),
            new ForEachCursor(def[1]),
            new ForEachCursor(def[2]),
            new ForEachCursor(def[3]),
            new UpdateCursor(def[4]),
            new UpdateCursor(def[5])
         };
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmKey = new Object[] {
            new ParDef("@UsuarioPerfilId",GXType.Int16,4,0)
            };
            Object[] prmBC000P4 = new Object[] {
            new ParDef("@UsuarioId",GXType.Int16,4,0)
            };
            Object[] prmBC000P5 = new Object[] {
            new ParDef("@PerfilId",GXType.Int16,4,0)
            };
            // The parameter order matches the UPDATE's placeholders and the argument order in
            // Update0P16: UsuarioId, PerfilId, then the key.
            Object[] prmBC000P6 = new Object[] {
            new ParDef("@UsuarioId",GXType.Int16,4,0) ,
            new ParDef("@PerfilId",GXType.Int16,4,0) ,
            new ParDef("@UsuarioPerfilId",GXType.Int16,4,0)
            };
            // This order fixes the indexes used with pr_default. 0 is the locking read, 1 the
            // plain read, 2 and 3 the Usuario and Perfil existence checks, 4 the UPDATE and 5 the
            // DELETE.
            def = new CursorDef[] {
                new CursorDef("BC000P2", "SELECT [UsuarioPerfilId], [UsuarioId], [PerfilId] FROM [UsuarioPerfil] WITH (UPDLOCK) WHERE [UsuarioPerfilId] = @UsuarioPerfilId ",true, GxErrorMask.GX_NOMASK, false, this,prmKey,1, GxCacheFrequency.OFF,true,false )
               ,new CursorDef("BC000P3", "SELECT [UsuarioPerfilId], [UsuarioId], [PerfilId] FROM [UsuarioPerfil] WHERE [UsuarioPerfilId] = @UsuarioPerfilId ",true, GxErrorMask.GX_NOMASK, false, this,prmKey,1, GxCacheFrequency.OFF,true,false )
               ,new CursorDef("BC000P4", "SELECT [UsuarioId] FROM [Usuario] WHERE [UsuarioId] = @UsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000P4,1, GxCacheFrequency.OFF,true,false )
               ,new CursorDef("BC000P5", "SELECT [PerfilId] FROM [Perfil] WHERE [PerfilId] = @PerfilId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000P5,1, GxCacheFrequency.OFF,true,false )
               ,new CursorDef("BC000P6", "UPDATE [UsuarioPerfil] SET [UsuarioId]=@UsuarioId, [PerfilId]=@PerfilId  WHERE [UsuarioPerfilId] = @UsuarioPerfilId", GxErrorMask.GX_NOMASK,prmBC000P6)
               ,new CursorDef("BC000P7", "DELETE FROM [UsuarioPerfil]  WHERE [UsuarioPerfilId] = @UsuarioPerfilId", GxErrorMask.GX_NOMASK,prmKey)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Result columns are numbered from 1. Cursors 4 and 5 match no case and write
               // nothing.
               case 0 :
               case 1 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((short[]) buf[2])[0] = rslt.getShort(3);
                  return;
               case 2 :
               case 3 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  return;
         }
      }
   }

}
