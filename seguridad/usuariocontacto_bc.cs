/*
 * Reads, validates and writes a single UsuarioContacto row for a caller that holds the row in a
 * SdtUsuarioContacto object. Each public entry point (LoadKey, Save, Update) follows the same
 * pattern: it swaps in a private message list, copies the SDT into the A (current) and Z
 * (snapshot) fields, and runs the insert or update path. That path does a foreign-key check
 * against Usuario and, for updates, an optimistic-concurrency compare under a row lock. The result
 * is then copied back into the SDT. usuariocontacto_bc__default supplies the SQL cursors by index,
 * and getResults unpacks their rows into one-element buffer arrays.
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
   /// Business-component handler for one UsuarioContacto row, keyed by UsuarioContactoId, which the
   /// caller gives. A fields hold current values, Z fields the values last read; public entry
   /// points work on a local message list; AnyError gates every step.
   /// </summary>
   public class usuariocontacto_bc : GeneXus.Http.GXHttpHandler, GeneXus.Utils.IGxSilentTrn
   {
      /// <summary>
      /// pr_default is not created here but in initialize, so initialize must run before any entry
      /// point reaches a cursor; dsDefault is only used to flag the table as updated in its cache.
      /// </summary>
      public usuariocontacto_bc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// After a successful insert the key becomes the Z key and the mode UPD.
      /// </summary>
      protected void AfterTrn( )
      {
         // trnEnded is set to 1 only by EndLevel1U44 when AnyError is 0, so the success message is
         // queued only after a clean insert or update.
         if ( trnEnded == 1 )
         {
            if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( endTrnMsgTxt)) ) )
            {
               GX_msglist.addItem(endTrnMsgTxt, endTrnMsgCod, 0, "", true);
            }
            trnEnded = 0;
            // Making the Z key equal the new key and switching to UPD lets a second Save on the
            // same SDT pass SaveImpl's key test and take the update path instead of inserting
            // again.
            if ( IsIns( ) )
            {
               Z1444UsuarioContactoId = A1444UsuarioContactoId;
               SetMode("UPD");
            }
         }
         // Cleared on every call, including failed ones, so a message prepared earlier cannot leak
         // into a later transaction.
         endTrnMsgTxt = "";
      }

      /// <summary>
      /// Copies every A field to its Z twin. It runs after a successful read or insert, so the Z
      /// values are what CheckOptimisticConcurrency1U44 later compares with the stored row.
      /// </summary>
      protected void ZM1U44( )
      {
         Z1444UsuarioContactoId = A1444UsuarioContactoId;
         Z15UsuarioId = A15UsuarioId;
         Z1445TelefonoCelular = A1445TelefonoCelular;
         Z1446TelefonoOficina = A1446TelefonoOficina;
         Z1447Extension = A1447Extension;
         Z1448NombreJefeInmediato = A1448NombreJefeInmediato;
      }

      /// <summary>
      /// Cursor 2 looks up A15UsuarioId in Usuario; a status of 101 (no row) raises
      /// ForeignKeyNotFound against USUARIOID. For example, a row left at its initialized UsuarioId
      /// of 0 fails unless Usuario has a row with id 0.
      /// </summary>
      protected void CheckExtendedTable1U44( )
      {
         /* Using cursor BC001U4 */
         pr_default.execute(2, new Object[] {A15UsuarioId});
         if ( (pr_default.getStatus(2) == 101) )
         {
            GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Usuario", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USUARIOID");
            AnyError = 1;
         }
         pr_default.close(2);
      }

      /// <summary>
      /// Existence test only: RcdFound44 becomes 1 or 0 and no fields are loaded.
      /// </summary>
      protected void GetKey1U44( )
      {
         /* Using cursor BC001U3 */
         pr_default.execute(1, new Object[] {A1444UsuarioContactoId});
         // Any status other than 101 counts as found; the result buffers are ignored.
         RcdFound44 = (short)((pr_default.getStatus(1) != 101) ? 1 : 0);
         pr_default.close(1);
      }

      /// <summary>
      /// Reads the row of A1444UsuarioContactoId into the A fields and the Z snapshot.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC001U3 */
         pr_default.execute(1, new Object[] {A1444UsuarioContactoId});
         // Reset first so a miss never keeps the flag from an earlier read; on a miss the A fields
         // are left untouched, which is why LoadKey clears them beforehand.
         RcdFound44 = 0;
         if ( (pr_default.getStatus(1) != 101) )
         {
            RcdFound44 = 1;
            A15UsuarioId = BC001U3_A15UsuarioId[0];
            A1445TelefonoCelular = BC001U3_A1445TelefonoCelular[0];
            A1446TelefonoOficina = BC001U3_A1446TelefonoOficina[0];
            A1447Extension = BC001U3_A1447Extension[0];
            A1448NombreJefeInmediato = BC001U3_A1448NombreJefeInmediato[0];
            // The snapshot is refreshed only on a hit, so after a miss Z still holds whatever it
            // held before.
            ZM1U44( ) ;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Inserts skip this check. Status 103 means the row is locked; 101, or a stored column that
      /// differs from the Z snapshot, means it was deleted or changed since it was read.
      /// </summary>
      protected void CheckOptimisticConcurrency1U44( )
      {
         if ( ! IsIns( ) )
         {
            /* Using cursor BC001U2 */
            pr_default.execute(0, new Object[] {A1444UsuarioContactoId});
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"UsuarioContacto"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else if ( (pr_default.getStatus(0) == 101) || ( Z15UsuarioId != BC001U2_A15UsuarioId[0] ) || ( Z1445TelefonoCelular != BC001U2_A1445TelefonoCelular[0] ) || ( Z1446TelefonoOficina != BC001U2_A1446TelefonoOficina[0] ) || ( Z1447Extension != BC001U2_A1447Extension[0] ) || ( StringUtil.StrCmp(Z1448NombreJefeInmediato, BC001U2_A1448NombreJefeInmediato[0]) != 0 ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"UsuarioContacto"}), "RecordWasChanged", 1, "");
               AnyError = 1;
            }
         }
      }

      /// <summary>
      /// Inserts do no concurrency check, and a duplicate key is detected only from the status
      /// after the INSERT runs.
      /// </summary>
      protected void Insert1U44( )
      {
         CheckExtendedTable1U44( ) ;
         if ( AnyError == 0 )
         {
            /* Using cursor BC001U5 */
            pr_default.execute(3, new Object[] {A1444UsuarioContactoId, A15UsuarioId, A1445TelefonoCelular, A1446TelefonoOficina, A1447Extension, A1448NombreJefeInmediato});
            pr_default.close(3);
            dsDefault.SmartCacheProvider.SetUpdated("UsuarioContacto");
            // Status 1 after the insert means the key already exists.
            if ( (pr_default.getStatus(3) == 1) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else
            {
               // After an insert the snapshot equals the values just written, so a following
               // update compares against them.
               ZM1U44( ) ;
               endTrnMsgTxt = context.GetMessage( "GXM_sucadded", "");
               endTrnMsgCod = "SuccessfullyAdded";
            }
            // Reached on both outcomes, but trnEnded is only set when no error was recorded.
            EndLevel1U44( ) ;
         }
      }

      /// <summary>
      /// Order matters: the foreign-key check runs first, then the concurrency check takes the row
      /// lock, and the UPDATE runs only if both left AnyError at 0.
      /// </summary>
      protected void Update1U44( )
      {
         CheckExtendedTable1U44( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency1U44( ) ;
         }
         if ( AnyError == 0 )
         {
            /* Using cursor BC001U6 */
            pr_default.execute(4, new Object[] {A15UsuarioId, A1445TelefonoCelular, A1446TelefonoOficina, A1447Extension, A1448NombreJefeInmediato, A1444UsuarioContactoId});
            pr_default.close(4);
            dsDefault.SmartCacheProvider.SetUpdated("UsuarioContacto");
            if ( (pr_default.getStatus(4) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"UsuarioContacto"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else
            {
               // The row is reread, so Z again matches the stored row.
               getByPrimaryKey( ) ;
               endTrnMsgTxt = context.GetMessage( "GXM_sucupdated", "");
               endTrnMsgCod = "SuccessfullyUpdated";
            }
         }
         // Called even when a check failed, so cursor 0 opened by the concurrency check is still
         // closed.
         EndLevel1U44( ) ;
      }

      /// <summary>
      /// Cursor 0 is only opened outside INS mode, so it is only closed there.
      /// </summary>
      protected void EndLevel1U44( )
      {
         if ( ! IsIns( ) )
         {
            pr_default.close(0);
         }
         if ( AnyError == 0 )
         {
            trnEnded = 1;
         }
      }

      /// <summary>
      /// Numeric fields go to 0 and the name to an empty string, so a LoadKey miss hands the SDT a
      /// blank row.
      /// </summary>
      protected void InitializeNonKey1U44( )
      {
         A15UsuarioId = 0;
         A1445TelefonoCelular = 0;
         A1446TelefonoOficina = 0;
         A1447Extension = 0;
         A1448NombreJefeInmediato = "";
      }

      protected bool IsIns( )
      {
         // Only an exact "INS" counts; every other mode sends SaveImpl down the update path.
         return (StringUtil.StrCmp(Gx_mode, "INS")==0)  ;
      }

      protected bool IsUpd( )
      {
         return (StringUtil.StrCmp(Gx_mode, "UPD")==0)  ;
      }

      /// <summary>
      /// Writes the mode, current values and Z snapshot into the SDT. Because the snapshot travels
      /// with the SDT, a later Save on another call can still detect concurrent changes.
      /// </summary>
      public void VarsToRow44( SdtUsuarioContacto obj44 )
      {
         obj44.gxTpr_Mode = Gx_mode;
         obj44.gxTpr_Usuariocontactoid = A1444UsuarioContactoId;
         obj44.gxTpr_Usuarioid = A15UsuarioId;
         obj44.gxTpr_Telefonocelular = A1445TelefonoCelular;
         obj44.gxTpr_Telefonooficina = A1446TelefonoOficina;
         obj44.gxTpr_Extension = A1447Extension;
         obj44.gxTpr_Nombrejefeinmediato = A1448NombreJefeInmediato;
         obj44.gxTpr_Usuariocontactoid_Z = Z1444UsuarioContactoId;
         obj44.gxTpr_Usuarioid_Z = Z15UsuarioId;
         obj44.gxTpr_Telefonocelular_Z = Z1445TelefonoCelular;
         obj44.gxTpr_Telefonooficina_Z = Z1446TelefonoOficina;
         obj44.gxTpr_Extension_Z = Z1447Extension;
         obj44.gxTpr_Nombrejefeinmediato_Z = Z1448NombreJefeInmediato;
      }

      /// <summary>
      /// Inverse of VarsToRow44: the mode and both value sets come from the SDT, so whatever the
      /// caller left in the _Z properties becomes the concurrency baseline.
      /// </summary>
      public void RowToVars44( SdtUsuarioContacto obj44 )
      {
         Gx_mode = obj44.gxTpr_Mode;
         A1444UsuarioContactoId = obj44.gxTpr_Usuariocontactoid;
         A15UsuarioId = obj44.gxTpr_Usuarioid;
         A1445TelefonoCelular = obj44.gxTpr_Telefonocelular;
         A1446TelefonoOficina = obj44.gxTpr_Telefonooficina;
         A1447Extension = obj44.gxTpr_Extension;
         A1448NombreJefeInmediato = obj44.gxTpr_Nombrejefeinmediato;
         Z1444UsuarioContactoId = obj44.gxTpr_Usuariocontactoid_Z;
         Z15UsuarioId = obj44.gxTpr_Usuarioid_Z;
         Z1445TelefonoCelular = obj44.gxTpr_Telefonocelular_Z;
         Z1446TelefonoOficina = obj44.gxTpr_Telefonooficina_Z;
         Z1447Extension = obj44.gxTpr_Extension_Z;
         Z1448NombreJefeInmediato = obj44.gxTpr_Nombrejefeinmediato_Z;
      }

      /// <summary>
      /// Loads by key. A missing key leaves INS mode and an empty row in the SDT, and reports
      /// PrimaryKeyNotFound.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         // The caller's message list is saved and restored at the end, so messages from this call
         // collect only in LclMsgLst, which GetMessages returns.
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         // The key is cast to short, matching its Int16 parameter definition.
         A1444UsuarioContactoId = (short)getParm(obj,0);
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         InitializeNonKey1U44( ) ;
         getByPrimaryKey( ) ;
         // A found key prepares the SDT for an update; a missing one prepares it for an insert
         // with that key.
         Gx_mode = ((RcdFound44 == 0) ? "INS" : "UPD");
         // On a miss this sets Z to the key and the blank values, so the SDT is consistent for a
         // later insert.
         ZM1U44( ) ;
         VarsToRow44( bcUsuarioContacto) ;
         if ( RcdFound44 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// INS inserts; otherwise the loaded row must still exist under its Z key, and is updated.
      /// </summary>
      protected void SaveImpl( )
      {
         // Outside INS the test below needs both a stored row and an unchanged key. For example,
         // an SDT loaded for key 5 whose key is then set to 6 has A=6 and Z=5, so it fails with
         // CandidateKeyNotFound and nothing is written.
         if ( IsIns( ) )
         {
            /* Insert record */
            Insert1U44( ) ;
         }
         else
         {
            GetKey1U44( ) ;
            if ( ( RcdFound44 == 1 ) && ( A1444UsuarioContactoId == Z1444UsuarioContactoId ) )
            {
               Gx_mode = "UPD";
               /* Update record */
               Update1U44( ) ;
            }
            else
            {
               GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
               AnyError = 1;
            }
         }
         // Always runs, so the success message and the INS to UPD switch are applied only when
         // EndLevel1U44 marked the transaction ended.
         AfterTrn( ) ;
      }

      /// <summary>
      /// Works on the SDT given to SetSDT, which must have been called first; the SDT gets back the
      /// new mode, snapshot and any key state.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars44( bcUsuarioContacto) ;
         SaveImpl( ) ;
         VarsToRow44( bcUsuarioContacto) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Outside UPD mode the stored row is loaded into a new SDT, the values set on this SDT are
      /// applied and that SDT is saved; its messages, errors and mode are adopted.
      /// </summary>
      protected void UpdateImpl( )
      {
         // In UPD mode the SDT already carries a snapshot, so the normal save path applies.
         if ( IsUpd( ) )
         {
            SaveImpl( ) ;
         }
         else
         {
            SdtUsuarioContacto cascadeSdt;
            GeneXus.Utils.IGxSilentTrn cascadeTrn;
            cascadeSdt = new SdtUsuarioContacto(context);
            cascadeTrn = cascadeSdt.getTransaction();
            // Only the key is needed here. The fields set on bcUsuarioContacto are applied
            // afterwards by UpdateDirties, so they override the freshly loaded values.
            cascadeSdt.Load(A1444UsuarioContactoId);
            if ( cascadeTrn.Errors()==0 )
            {
               cascadeSdt.UpdateDirties(bcUsuarioContacto);
               cascadeSdt.Save();
            }
            // The cascade's message list replaces LclMsgLst, so GetMessages reports what the inner
            // load and save produced.
            LclMsgLst = cascadeTrn.GetMessages();
            AnyError = (short)(cascadeTrn.Errors());
            context.GX_msglist = LclMsgLst;
            if ( cascadeTrn.Errors()==0 )
            {
               Gx_mode = cascadeTrn.GetMode();
               // On success the saved row, including its new snapshot, flows back so Update's
               // VarsToRow44 writes it into the caller's SDT.
               RowToVars44( cascadeSdt) ;
            }
         }
      }

      /// <summary>
      /// Returns true when no error was recorded; the messages stay available through GetMessages.
      /// </summary>
      public bool Update( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars44( bcUsuarioContacto) ;
         UpdateImpl( ) ;
         VarsToRow44( bcUsuarioContacto) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// Reduces the error state to 0 or 1.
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
      /// Reads the mode from the SDT rather than the field, so it reflects any change the caller
      /// made to the SDT directly.
      /// </summary>
      public string GetMode( )
      {
         Gx_mode = bcUsuarioContacto.gxTpr_Mode;
         return Gx_mode ;
      }

      /// <summary>
      /// Keeps the field and the SDT in step; AfterTrn relies on this to move the SDT to UPD after
      /// an insert.
      /// </summary>
      public void SetMode( string lMode )
      {
         Gx_mode = lMode;
         bcUsuarioContacto.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// When sdtToBc is 1 the fields are written into the SDT, otherwise read from it. An empty
      /// mode becomes INS.
      /// </summary>
      public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         // The reference is kept, and every later Save, Update, GetMode and SetMode reads or
         // writes this same object.
         bcUsuarioContacto = (SdtUsuarioContacto)(sdt);
         if ( StringUtil.StrCmp(bcUsuarioContacto.gxTpr_Mode, "") == 0 )
         {
            bcUsuarioContacto.gxTpr_Mode = "INS";
         }
         if ( sdtToBc == 1 )
         {
            VarsToRow44( bcUsuarioContacto) ;
         }
         else
         {
            RowToVars44( bcUsuarioContacto) ;
         }
      }

      /// <summary>
      /// No HTTP request handling is done by this handler; it is driven only through the
      /// silent-transaction methods.
      /// </summary>
      public override void webExecute( )
      {
      }

      protected override void createObjects( )
      {
      }

      public override void cleanup( )
      {
      }

      public override void initialize( )
      {
         Gx_mode = "";
         endTrnMsgTxt = "";
         endTrnMsgCod = "";
         Z1448NombreJefeInmediato = "";
         A1448NombreJefeInmediato = "";
         // Each cursor returns at most one row into element 0 of these arrays, and the read
         // methods take values from index [0].
         BC001U2_A1444UsuarioContactoId = new short[1] ;
         BC001U2_A15UsuarioId = new short[1] ;
         BC001U2_A1445TelefonoCelular = new long[1] ;
         BC001U2_A1446TelefonoOficina = new long[1] ;
         BC001U2_A1447Extension = new short[1] ;
         BC001U2_A1448NombreJefeInmediato = new string[] {""} ;
         BC001U3_A1444UsuarioContactoId = new short[1] ;
         BC001U3_A15UsuarioId = new short[1] ;
         BC001U3_A1445TelefonoCelular = new long[1] ;
         BC001U3_A1446TelefonoOficina = new long[1] ;
         BC001U3_A1447Extension = new short[1] ;
         BC001U3_A1448NombreJefeInmediato = new string[] {""} ;
         BC001U4_A15UsuarioId = new short[1] ;
         BackMsgLst = new GeneXus.Application.msglist();
         LclMsgLst = new GeneXus.Application.msglist();
         // One buffer list per cursor, in cursor order; the insert and update return no columns.
         pr_default = new DataStoreProvider(context, new usuariocontacto_bc__default(),
            new Object[][] {
                new Object[] {
               BC001U2_A1444UsuarioContactoId, BC001U2_A15UsuarioId, BC001U2_A1445TelefonoCelular, BC001U2_A1446TelefonoOficina, BC001U2_A1447Extension, BC001U2_A1448NombreJefeInmediato
               }
               , new Object[] {
               BC001U3_A1444UsuarioContactoId, BC001U3_A15UsuarioId, BC001U3_A1445TelefonoCelular, BC001U3_A1446TelefonoOficina, BC001U3_A1447Extension, BC001U3_A1448NombreJefeInmediato
               }
               , new Object[] {
               BC001U4_A15UsuarioId
               }
               , new Object[] {
               }
               , new Object[] {
               }
            }
         );
      }

      /// <summary>
      /// Explicit interface implementation exposing the same context field used by the rest of the
      /// handler.
      /// </summary>
      GeneXus.Application.IGxContext GeneXus.Utils.IGxSilentTrn.context
      {
         get {
            return context ;
         }
         set {
            context = value ;
         }
      }

      /// <summary>
      /// 0 means no error so far; every check sets it to 1, and each public entry point resets it.
      /// </summary>
      private short AnyError ;
      /// <summary>
      /// 1 when the last key lookup found a row, otherwise 0.
      /// </summary>
      private short RcdFound44 ;
      /// <summary>
      /// Set by EndLevel1U44 and consumed and reset by AfterTrn.
      /// </summary>
      private int trnEnded ;
      /// <summary>
      /// Key as last read or inserted; SaveImpl refuses an update when the current key differs from
      /// it.
      /// </summary>
      private short Z1444UsuarioContactoId ;
      private short A1444UsuarioContactoId ;
      private short Z15UsuarioId ;
      private short A15UsuarioId ;
      private long Z1445TelefonoCelular ;
      private long A1445TelefonoCelular ;
      private long Z1446TelefonoOficina ;
      private long A1446TelefonoOficina ;
      private short Z1447Extension ;
      private short A1447Extension ;
      private string Z1448NombreJefeInmediato ;
      private string A1448NombreJefeInmediato ;
      /// <summary>
      /// "INS" or "UPD" as set by LoadKey, SaveImpl, SetSDT or the SDT itself.
      /// </summary>
      private string Gx_mode ;
      /// <summary>
      /// Success message prepared by the insert or update path and queued only by AfterTrn.
      /// </summary>
      private string endTrnMsgTxt ;
      private string endTrnMsgCod ;
      private SdtUsuarioContacto bcUsuarioContacto ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Executes cursors by index: 0 locking read, 1 plain read, 2 Usuario lookup, 3 insert, 4
      /// update.
      /// </summary>
      private IDataStoreProvider pr_default ;
      private short[] BC001U2_A1444UsuarioContactoId ;
      private short[] BC001U2_A15UsuarioId ;
      private long[] BC001U2_A1445TelefonoCelular ;
      private long[] BC001U2_A1446TelefonoOficina ;
      private short[] BC001U2_A1447Extension ;
      private string[] BC001U2_A1448NombreJefeInmediato ;
      private short[] BC001U3_A1444UsuarioContactoId ;
      private short[] BC001U3_A15UsuarioId ;
      private long[] BC001U3_A1445TelefonoCelular ;
      private long[] BC001U3_A1446TelefonoOficina ;
      private short[] BC001U3_A1447Extension ;
      private string[] BC001U3_A1448NombreJefeInmediato ;
      private short[] BC001U4_A15UsuarioId ;
      /// <summary>
      /// Holds the caller's message list while an entry point runs on LclMsgLst.
      /// </summary>
      private GeneXus.Application.msglist BackMsgLst ;
      private GeneXus.Application.msglist LclMsgLst ;
   }

   /// <summary>
   /// Cursors of usuariocontacto_bc, addressed by their index. Parameters bind from the ParDef lists.
   /// </summary>
   public class usuariocontacto_bc__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Static, so the definitions are built on the first getCursors call and shared by every
      /// instance afterwards.
      /// </summary>
      private static CursorDef[] def;

      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // The position in this array is the index passed to execute, so the order must match the
         // indexes used in usuariocontacto_bc and in the buffer lists built in initialize.
         return new Cursor[] {
            new ForEachCursor(def[0]),
            new ForEachCursor(def[1]),
            new ForEachCursor(def[2]),
            new UpdateCursor(def[3]),
            new UpdateCursor(def[4])
         };
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // Shared by cursors 0 and 1, which both filter on the key alone.
            Object[] prmKey = new Object[] {
            new ParDef("@UsuarioContactoId",GXType.Int16,4,0)
            };
            Object[] prmBC001U4 = new Object[] {
            new ParDef("@UsuarioId",GXType.Int16,4,0)
            };
            // Order must match both the VALUES list and the object array passed in Insert1U44.
            Object[] prmBC001U5 = new Object[] {
            new ParDef("@UsuarioContactoId",GXType.Int16,4,0) ,
            new ParDef("@UsuarioId",GXType.Int16,4,0) ,
            new ParDef("@TelefonoCelular",GXType.Decimal,10,0) ,
            new ParDef("@TelefonoOficina",GXType.Decimal,10,0) ,
            new ParDef("@Extension",GXType.Int16,4,0) ,
            new ParDef("@NombreJefeInmediato",GXType.NVarChar,100,0)
            };
            // Key last to match the WHERE clause and the argument order in Update1U44.
            Object[] prmBC001U6 = new Object[] {
            new ParDef("@UsuarioId",GXType.Int16,4,0) ,
            new ParDef("@TelefonoCelular",GXType.Decimal,10,0) ,
            new ParDef("@TelefonoOficina",GXType.Decimal,10,0) ,
            new ParDef("@Extension",GXType.Int16,4,0) ,
            new ParDef("@NombreJefeInmediato",GXType.NVarChar,100,0) ,
            new ParDef("@UsuarioContactoId",GXType.Int16,4,0)
            };
            // Cursor 0 reads with UPDLOCK, so the row compared in the concurrency check is held
            // against other writers until the UPDATE. Cursor 1 reads without a lock for plain
            // loads and existence tests.
            def = new CursorDef[] {
                new CursorDef("BC001U2", "SELECT [UsuarioContactoId], [UsuarioId], [TelefonoCelular], [TelefonoOficina], [Extension], [NombreJefeInmediato] FROM [UsuarioContacto] WITH (UPDLOCK) WHERE [UsuarioContactoId] = @UsuarioContactoId ",true, GxErrorMask.GX_NOMASK, false, this,prmKey,1, GxCacheFrequency.OFF,true,false )
               ,new CursorDef("BC001U3", "SELECT [UsuarioContactoId], [UsuarioId], [TelefonoCelular], [TelefonoOficina], [Extension], [NombreJefeInmediato] FROM [UsuarioContacto] WHERE [UsuarioContactoId] = @UsuarioContactoId ",true, GxErrorMask.GX_NOMASK, false, this,prmKey,1, GxCacheFrequency.OFF,true,false )
               ,new CursorDef("BC001U4", "SELECT [UsuarioId] FROM [Usuario] WHERE [UsuarioId] = @UsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC001U4,1, GxCacheFrequency.OFF,true,false )
               ,new CursorDef("BC001U5", "INSERT INTO [UsuarioContacto]([UsuarioContactoId], [UsuarioId], [TelefonoCelular], [TelefonoOficina], [Extension], [NombreJefeInmediato]) VALUES(@UsuarioContactoId, @UsuarioId, @TelefonoCelular, @TelefonoOficina, @Extension, @NombreJefeInmediato)", GxErrorMask.GX_NOMASK,prmBC001U5)
               ,new CursorDef("BC001U6", "UPDATE [UsuarioContacto] SET [UsuarioId]=@UsuarioId, [TelefonoCelular]=@TelefonoCelular, [TelefonoOficina]=@TelefonoOficina, [Extension]=@Extension, [NombreJefeInmediato]=@NombreJefeInmediato  WHERE [UsuarioContactoId] = @UsuarioContactoId", GxErrorMask.GX_NOMASK,prmBC001U6)
            };
         }
      }

      /// <summary>
      /// Column numbers are 1-based and buf is the buffer list registered for the cursor in
      /// initialize. Cursors 0 and 1 share one column layout, and cursors 3 and 4 return no rows,
      /// so they have no case.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
               case 1 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((long[]) buf[2])[0] = rslt.getLong(3);
                  ((long[]) buf[3])[0] = rslt.getLong(4);
                  ((short[]) buf[4])[0] = rslt.getShort(5);
                  ((string[]) buf[5])[0] = rslt.getVarchar(6);
                  return;
               case 2 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  return;
         }
      }
   }

}
