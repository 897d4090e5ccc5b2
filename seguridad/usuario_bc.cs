/*
 * Keeps one user row in private fields and moves it between an SdtUsuario and the database. Each
 * public call copies the bound SDT into the fields with RowToVars15, then works on them through
 * pr_default, whose numbered cursors fill the BC000F arrays that initialize registers. It then
 * copies the fields back with VarsToRow15. AnyError, RcdFound15, Gx_mode and trnEnded are shared
 * by the steps of one call and carry its outcome. initialize must run before any call, since it
 * creates pr_default and every result buffer. SetSDT must bind an SDT before Save, Update,
 * LoadKey, GetMode or SetMode, which all dereference it.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
namespace GeneXus.Programs.seguridad {
   /// <summary>
   /// Business-component handler for one Usuario row, keyed by UsuarioId, which the database
   /// generates on insert. It holds the paths its callers reach: load by key, insert, update,
   /// the status and role foreign keys and the concurrency check. The A fields hold current values
   /// and the Z fields the values last read. Public entry points swap in a local message list and
   /// restore the caller's list on exit.
   /// </summary>
   public class usuario_bc : GeneXus.Http.GXHttpHandler, GeneXus.Utils.IGxSilentTrn
   {
      /// <summary>
      /// Only stores the context and does not call initialize, which creates pr_default and the
      /// buffers.
      /// </summary>
      public usuario_bc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// After a successful insert Z15UsuarioId takes the new key and the mode becomes UPD, so a
      /// second Save on the same SDT updates.
      /// </summary>
      protected void AfterTrn( )
      {
         // Only a successful Insert0F15 or Update0F15 sets trnEnded to 1, so a failed save adds no
         // success message.
         if ( trnEnded == 1 )
         {
            GX_msglist.addItem(endTrnMsgTxt, endTrnMsgCod, 0, "", true);
            // Reset here so a later call does not add the same message again.
            trnEnded = 0;
            if ( IsIns( ) )
            {
               Z15UsuarioId = A15UsuarioId;
               SetMode("UPD");
            }
         }
         // Cleared even when no transaction ended, so a stale text cannot carry into the next
         // call.
         endTrnMsgTxt = "";
      }

      /// <summary>
      /// Copies every stored value, the key included, into the Z snapshot.
      /// </summary>
      protected void ZM0F15( )
      {
         Z15UsuarioId = A15UsuarioId;
         Z82UsuarioNombre = A82UsuarioNombre;
         Z83UsuarioApellidoPat = A83UsuarioApellidoPat;
         Z84UsuarioApellidoMat = A84UsuarioApellidoMat;
         Z85UsuarioUsername = A85UsuarioUsername;
         Z86UsuarioPassword = A86UsuarioPassword;
         Z87UsuarioKey = A87UsuarioKey;
         Z90UsuarioFecha = A90UsuarioFecha;
         Z91UsuarioFecUltMod = A91UsuarioFecUltMod;
         Z157UltimoIntento = A157UltimoIntento;
         Z89UsuarioFallidos = A89UsuarioFallidos;
         Z5EstatusUsuarioId = A5EstatusUsuarioId;
         Z13RolId = A13RolId;
      }

      /// <summary>
      /// Foreign-key checks. An error adds a message and sets AnyError but does not stop the
      /// following check, so one call can report both.
      /// </summary>
      protected void CheckExtendedTable0F15( )
      {
         /* Using cursor BC000F4 */
         pr_default.execute(2, new Object[] {A5EstatusUsuarioId});
         // Status 101 is the no-row result; any other status counts as found.
         if ( (pr_default.getStatus(2) == 101) )
         {
            GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Estatus Usuario", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "ESTATUSUSUARIOID");
            AnyError = 1;
         }
         // The status name is taken from the buffer whether or not the row was found.
         A78EstatusUsuarioNombre = BC000F4_A78EstatusUsuarioNombre[0];
         pr_default.close(2);
         /* Using cursor BC000F5 */
         pr_default.execute(3, new Object[] {A13RolId});
         if ( (pr_default.getStatus(3) == 101) )
         {
            GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Rol", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "ROLID");
            AnyError = 1;
         }
         // Like the status name, Mb_Epr_cod is taken from the role lookup's buffer on both
         // outcomes.
         A3Mb_Epr_cod = BC000F5_A3Mb_Epr_cod[0];
         pr_default.close(3);
      }

      /// <summary>
      /// Existence test only. RcdFound15 becomes 1 or 0 and no fields are loaded.
      /// </summary>
      protected void GetKey0F15( )
      {
         /* Using cursor BC000F7 */
         pr_default.execute(5, new Object[] {A15UsuarioId});
         if ( (pr_default.getStatus(5) != 101) )
         {
            RcdFound15 = 1;
         }
         else
         {
            RcdFound15 = 0;
         }
         pr_default.close(5);
      }

      /// <summary>
      /// Cursor 0 rereads the row. Status 103 means the row is locked. Status 101, or any stored
      /// column differing from the Z snapshot, means it was deleted or changed since it was read.
      /// </summary>
      protected void CheckOptimisticConcurrency0F15( )
      {
         /* Using cursor BC000F2 */
         pr_default.execute(0, new Object[] {A15UsuarioId});
         // 103 is tested first, so a locked row is reported as locked and the column comparison is
         // skipped.
         if ( (pr_default.getStatus(0) == 103) )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"Usuario"}), "RecordIsLocked", 1, "");
            AnyError = 1;
         }
         else if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z82UsuarioNombre, BC000F2_A82UsuarioNombre[0]) != 0 ) || ( StringUtil.StrCmp(Z83UsuarioApellidoPat, BC000F2_A83UsuarioApellidoPat[0]) != 0 ) || ( StringUtil.StrCmp(Z84UsuarioApellidoMat, BC000F2_A84UsuarioApellidoMat[0]) != 0 ) || ( StringUtil.StrCmp(Z85UsuarioUsername, BC000F2_A85UsuarioUsername[0]) != 0 ) || ( StringUtil.StrCmp(Z86UsuarioPassword, BC000F2_A86UsuarioPassword[0]) != 0 ) || ( StringUtil.StrCmp(Z87UsuarioKey, BC000F2_A87UsuarioKey[0]) != 0 ) || ( Z90UsuarioFecha != BC000F2_A90UsuarioFecha[0] ) || ( Z91UsuarioFecUltMod != BC000F2_A91UsuarioFecUltMod[0] ) || ( Z157UltimoIntento != BC000F2_A157UltimoIntento[0] ) || ( Z89UsuarioFallidos != BC000F2_A89UsuarioFallidos[0] ) || ( Z5EstatusUsuarioId != BC000F2_A5EstatusUsuarioId[0] ) || ( Z13RolId != BC000F2_A13RolId[0] ) )
         {
            // One difference is enough. If Z89UsuarioFallidos is 2 and the stored count is now 3,
            // the update stops here with RecordWasChanged. Strings are compared with StrCmp; dates
            // and ids are compared with !=.
            GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"Usuario"}), "RecordWasChanged", 1, "");
            AnyError = 1;
         }
         pr_default.close(0);
      }

      /// <summary>
      /// Cursor 6 inserts and returns the UsuarioId the database generated. Status 1 means a
      /// duplicate key.
      /// </summary>
      protected void Insert0F15( )
      {
         // The foreign-key checks run first, so a missing status or role stops the insert before
         // anything is written.
         CheckExtendedTable0F15( ) ;
         if ( AnyError == 0 )
         {
            // Z is filled while A15UsuarioId still holds the key from the SDT; AfterTrn later sets
            // Z15UsuarioId to the generated key.
            ZM0F15( ) ;
            /* Using cursor BC000F8 */
            pr_default.execute(6, new Object[] {A82UsuarioNombre, A83UsuarioApellidoPat, A84UsuarioApellidoMat, A85UsuarioUsername, A86UsuarioPassword, A87UsuarioKey, A90UsuarioFecha, A91UsuarioFecUltMod, A157UltimoIntento, A89UsuarioFallidos, A5EstatusUsuarioId, A13RolId});
            // Assigned before status 1 is checked, so A15UsuarioId takes the buffer's value even
            // when the insert fails.
            A15UsuarioId = BC000F8_A15UsuarioId[0];
            pr_default.close(6);
            if ( (pr_default.getStatus(6) == 1) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            if ( AnyError == 0 )
            {
               // Only stored here; AfterTrn adds the message to the list and clears these fields.
               endTrnMsgTxt = context.GetMessage( "GXM_sucadded", "");
               endTrnMsgCod = "SuccessfullyAdded";
               trnEnded = 1;
            }
         }
      }

      protected void Update0F15( )
      {
         // Foreign keys, then concurrency, then the write; each step runs only if the earlier ones
         // left AnyError at 0.
         CheckExtendedTable0F15( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0F15( ) ;
            if ( AnyError == 0 )
            {
               /* Using cursor BC000F9 */
               pr_default.execute(7, new Object[] {A82UsuarioNombre, A83UsuarioApellidoPat, A84UsuarioApellidoMat, A85UsuarioUsername, A86UsuarioPassword, A87UsuarioKey, A90UsuarioFecha, A91UsuarioFecUltMod, A157UltimoIntento, A89UsuarioFallidos, A5EstatusUsuarioId, A13RolId, A15UsuarioId});
               pr_default.close(7);
               // Only a lock is tested after the write. CheckOptimisticConcurrency0F15 has just
               // confirmed that the row exists with the values read.
               if ( (pr_default.getStatus(7) == 103) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"Usuario"}), "RecordIsLocked", 1, "");
                  AnyError = 1;
               }
               if ( AnyError == 0 )
               {
                  // Z again matches the stored row for the next update.
                  ZM0F15( ) ;
                  endTrnMsgTxt = context.GetMessage( "GXM_sucupdated", "");
                  endTrnMsgCod = "SuccessfullyUpdated";
                  trnEnded = 1;
               }
            }
         }
      }

      /// <summary>
      /// Cursor 15 reads the row with its status name and its role's Mb_Epr_cod. Status 101
      /// means no row, and then the fields keep their current values.
      /// </summary>
      protected void ScanKeyStart0F15( )
      {
         /* Using cursor BC000F17 */
         pr_default.execute(15, new Object[] {A15UsuarioId});
         // Reset before the test so a missing row reports 0 whatever an earlier call left.
         RcdFound15 = 0;
         if ( (pr_default.getStatus(15) != 101) )
         {
            RcdFound15 = 1;
            A15UsuarioId = BC000F17_A15UsuarioId[0];
            A82UsuarioNombre = BC000F17_A82UsuarioNombre[0];
            A83UsuarioApellidoPat = BC000F17_A83UsuarioApellidoPat[0];
            A84UsuarioApellidoMat = BC000F17_A84UsuarioApellidoMat[0];
            A85UsuarioUsername = BC000F17_A85UsuarioUsername[0];
            A86UsuarioPassword = BC000F17_A86UsuarioPassword[0];
            A87UsuarioKey = BC000F17_A87UsuarioKey[0];
            A90UsuarioFecha = BC000F17_A90UsuarioFecha[0];
            A91UsuarioFecUltMod = BC000F17_A91UsuarioFecUltMod[0];
            A157UltimoIntento = BC000F17_A157UltimoIntento[0];
            A89UsuarioFallidos = BC000F17_A89UsuarioFallidos[0];
            // EstatusUsuarioNombre and Mb_Epr_cod come from the joined tables and have no Z copy,
            // so the concurrency check never compares them.
            A78EstatusUsuarioNombre = BC000F17_A78EstatusUsuarioNombre[0];
            A5EstatusUsuarioId = BC000F17_A5EstatusUsuarioId[0];
            A13RolId = BC000F17_A13RolId[0];
            A3Mb_Epr_cod = BC000F17_A3Mb_Epr_cod[0];
         }
         pr_default.close(15);
      }

      /// <summary>
      /// Clears every non-key field but leaves A15UsuarioId, so LoadKey can set the key and then
      /// scan with it. If no row is found, these defaults remain.
      /// </summary>
      protected void InitializeNonKey0F15( )
      {
         A82UsuarioNombre = "";
         A83UsuarioApellidoPat = "";
         A84UsuarioApellidoMat = "";
         A85UsuarioUsername = "";
         A86UsuarioPassword = "";
         A87UsuarioKey = "";
         A90UsuarioFecha = DateTime.MinValue;
         A91UsuarioFecUltMod = DateTime.MinValue;
         A157UltimoIntento = DateTime.MinValue;
         A89UsuarioFallidos = 0;
         A78EstatusUsuarioNombre = "";
         A5EstatusUsuarioId = 0;
         A13RolId = 0;
         A3Mb_Epr_cod = "";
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

      public void VarsToRow15( SdtUsuario obj15 )
      {
         // Writes the mode, the A values and the Z snapshot, so the SDT carries what the next Save
         // needs for its key comparison and concurrency check. EstatusUsuarioNombre and Mb_Epr_cod
         // have no Z counterpart.
         obj15.gxTpr_Mode = Gx_mode;
         obj15.gxTpr_Usuarioid = A15UsuarioId;
         obj15.gxTpr_Usuarionombre = A82UsuarioNombre;
         obj15.gxTpr_Usuarioapellidopat = A83UsuarioApellidoPat;
         obj15.gxTpr_Usuarioapellidomat = A84UsuarioApellidoMat;
         obj15.gxTpr_Usuariousername = A85UsuarioUsername;
         obj15.gxTpr_Usuariopassword = A86UsuarioPassword;
         obj15.gxTpr_Usuariokey = A87UsuarioKey;
         obj15.gxTpr_Usuariofecha = A90UsuarioFecha;
         obj15.gxTpr_Usuariofecultmod = A91UsuarioFecUltMod;
         obj15.gxTpr_Ultimointento = A157UltimoIntento;
         obj15.gxTpr_Usuariofallidos = A89UsuarioFallidos;
         obj15.gxTpr_Estatususuarionombre = A78EstatusUsuarioNombre;
         obj15.gxTpr_Estatususuarioid = A5EstatusUsuarioId;
         obj15.gxTpr_Rolid = A13RolId;
         obj15.gxTpr_Mb_epr_cod = A3Mb_Epr_cod;
         obj15.gxTpr_Usuarioid_Z = Z15UsuarioId;
         obj15.gxTpr_Usuarionombre_Z = Z82UsuarioNombre;
         obj15.gxTpr_Usuarioapellidopat_Z = Z83UsuarioApellidoPat;
         obj15.gxTpr_Usuarioapellidomat_Z = Z84UsuarioApellidoMat;
         obj15.gxTpr_Usuariousername_Z = Z85UsuarioUsername;
         obj15.gxTpr_Usuariopassword_Z = Z86UsuarioPassword;
         obj15.gxTpr_Usuariokey_Z = Z87UsuarioKey;
         obj15.gxTpr_Usuariofecha_Z = Z90UsuarioFecha;
         obj15.gxTpr_Usuariofecultmod_Z = Z91UsuarioFecUltMod;
         obj15.gxTpr_Ultimointento_Z = Z157UltimoIntento;
         obj15.gxTpr_Usuariofallidos_Z = Z89UsuarioFallidos;
         obj15.gxTpr_Estatususuarioid_Z = Z5EstatusUsuarioId;
         obj15.gxTpr_Rolid_Z = Z13RolId;
      }

      public void RowToVars15( SdtUsuario obj15 )
      {
         // The reverse of VarsToRow15, mode included. Save and Update call it first, so the SDT,
         // not the fields, decides the mode and the Z values they work from.
         Gx_mode = obj15.gxTpr_Mode;
         A15UsuarioId = obj15.gxTpr_Usuarioid;
         A82UsuarioNombre = obj15.gxTpr_Usuarionombre;
         A83UsuarioApellidoPat = obj15.gxTpr_Usuarioapellidopat;
         A84UsuarioApellidoMat = obj15.gxTpr_Usuarioapellidomat;
         A85UsuarioUsername = obj15.gxTpr_Usuariousername;
         A86UsuarioPassword = obj15.gxTpr_Usuariopassword;
         A87UsuarioKey = obj15.gxTpr_Usuariokey;
         A90UsuarioFecha = obj15.gxTpr_Usuariofecha;
         A91UsuarioFecUltMod = obj15.gxTpr_Usuariofecultmod;
         A157UltimoIntento = obj15.gxTpr_Ultimointento;
         A89UsuarioFallidos = obj15.gxTpr_Usuariofallidos;
         A78EstatusUsuarioNombre = obj15.gxTpr_Estatususuarionombre;
         A5EstatusUsuarioId = obj15.gxTpr_Estatususuarioid;
         A13RolId = obj15.gxTpr_Rolid;
         A3Mb_Epr_cod = obj15.gxTpr_Mb_epr_cod;
         Z15UsuarioId = obj15.gxTpr_Usuarioid_Z;
         Z82UsuarioNombre = obj15.gxTpr_Usuarionombre_Z;
         Z83UsuarioApellidoPat = obj15.gxTpr_Usuarioapellidopat_Z;
         Z84UsuarioApellidoMat = obj15.gxTpr_Usuarioapellidomat_Z;
         Z85UsuarioUsername = obj15.gxTpr_Usuariousername_Z;
         Z86UsuarioPassword = obj15.gxTpr_Usuariopassword_Z;
         Z87UsuarioKey = obj15.gxTpr_Usuariokey_Z;
         Z90UsuarioFecha = obj15.gxTpr_Usuariofecha_Z;
         Z91UsuarioFecUltMod = obj15.gxTpr_Usuariofecultmod_Z;
         Z157UltimoIntento = obj15.gxTpr_Ultimointento_Z;
         Z89UsuarioFallidos = obj15.gxTpr_Usuariofallidos_Z;
         Z5EstatusUsuarioId = obj15.gxTpr_Estatususuarioid_Z;
         Z13RolId = obj15.gxTpr_Rolid_Z;
      }

      /// <summary>
      /// Loads by an explicit key. A missing key still leaves INS mode and an empty row in the SDT,
      /// and reports PrimaryKeyNotFound.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         // Only the key comes from obj, cast to short from its first element; every other field
         // comes from the scan.
         A15UsuarioId = (short)getParm(obj,0);
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         // Cleared before the scan so a missing row leaves empty values rather than those of a
         // previous load.
         InitializeNonKey0F15( ) ;
         ScanKeyStart0F15( ) ;
         if ( RcdFound15 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
         }
         // Z is set from the loaded values on both outcomes, so a later update compares against
         // exactly what was read.
         ZM0F15( ) ;
         // The SDT receives the row and the mode even when the key was not found.
         VarsToRow15( bcseguridad_Usuario) ;
         if ( RcdFound15 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         // Reached on every path, since nothing above returns early.
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// INS inserts with a new key. Otherwise the row must exist under the key it was read with;
      /// a missing row or a changed key fails. No caller deletes a user through this component,
      /// so DLT is refused.
      /// </summary>
      protected void SaveImpl( )
      {
         // Runs for every mode, but its result is used only outside INS.
         GetKey0F15( ) ;
         if ( IsIns( ) )
         {
            /* Insert record */
            Insert0F15( ) ;
         }
         else if ( RcdFound15 == 0 )
         {
            // Outside INS, a missing row fails before the key comparison, with no message code.
            GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
            AnyError = 1;
         }
         else if ( A15UsuarioId != Z15UsuarioId )
         {
            // The key is put back to the one read, and the save fails. If rows 7 and 8 both exist
            // and an SDT read as 7 is edited to 8, it comes back with key 7 and
            // CandidateKeyNotFound.
            A15UsuarioId = Z15UsuarioId;
            GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
            AnyError = 1;
         }
         else if ( IsDlt( ) )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
            AnyError = 1;
         }
         else
         {
            // Any mode other than INS and DLT that reaches here, UPD included, is set to UPD and
            // updated.
            Gx_mode = "UPD";
            /* Update record */
            Update0F15( ) ;
         }
         // Runs after every branch, but adds a message only when trnEnded was set.
         AfterTrn( ) ;
      }

      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         // Both cleared so errors from an earlier call do not leak into this one.
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars15( bcseguridad_Usuario) ;
         SaveImpl( ) ;
         // Copies back after the save, so the caller's SDT shows the new key, mode and Z values.
         VarsToRow15( bcseguridad_Usuario) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Outside UPD mode, the stored row is loaded into a new SDT, only the dirty fields from this
      /// SDT are applied, and that SDT is saved. Its messages, error state and mode are then
      /// adopted.
      /// </summary>
      protected void UpdateImpl( )
      {
         // In UPD mode, Update behaves exactly like Save.
         if ( IsUpd( ) )
         {
            SaveImpl( ) ;
         }
         else
         {
            SdtUsuario cascadeSdt;
            GeneXus.Utils.IGxSilentTrn cascadeTrn;
            // A second SdtUsuario loads and saves through its own transaction; this instance's
            // fields stay as RowToVars15 set them.
            cascadeSdt = new SdtUsuario(context);
            cascadeTrn = cascadeSdt.getTransaction();
            cascadeSdt.Load(A15UsuarioId);
            // If the load fails, nothing is applied or saved, but the messages and error result
            // below are still taken from that transaction.
            if ( cascadeTrn.Errors()==0 )
            {
               cascadeSdt.UpdateDirties(bcseguridad_Usuario);
               cascadeSdt.Save();
            }
            // Replaces the LclMsgLst object itself, not its items, so GetMessages afterwards
            // returns the other transaction's list.
            LclMsgLst = cascadeTrn.GetMessages();
            AnyError = (short)(cascadeTrn.Errors());
            // context.GX_msglist is pointed at the new list too; Update then restores the caller's
            // list.
            context.GX_msglist = LclMsgLst;
            if ( cascadeTrn.Errors()==0 )
            {
               // The mode comes from the other transaction. trnEnded is always 0 on this path,
               // because AfterTrn clears it after every Save, so the AfterTrn call below adds no
               // message and only clears endTrnMsgTxt.
               Gx_mode = cascadeTrn.GetMode();
               AfterTrn( ) ;
            }
         }
      }

      public bool Update( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars15( bcseguridad_Usuario) ;
         UpdateImpl( ) ;
         VarsToRow15( bcseguridad_Usuario) ;
         context.GX_msglist = BackMsgLst;
         // True when AnyError is 0; on the cascade path that is the other transaction's error
         // result.
         return (AnyError==0) ;
      }

      /// <summary>
      /// Always 0 or 1, never a count.
      /// </summary>
      public int Errors( )
      {
         if ( AnyError == 0 )
            return (0) ;
         return 1 ;
      }

      public GeneXus.Application.msglist GetMessages( )
      {
         // This object stays the same until UpdateImpl's cascade path replaces it; each entry
         // point clears its items.
         return LclMsgLst;
      }

      public string GetMode( )
      {
         // Overwrites Gx_mode with the bound SDT's mode, so the SDT's mode wins over the field.
         Gx_mode = bcseguridad_Usuario.gxTpr_Mode;
         return Gx_mode ;
      }

      public void SetMode( string lMode )
      {
         Gx_mode = lMode;
         // Writes through to the SDT at once, so the switch to UPD in AfterTrn reaches the
         // caller's object even before VarsToRow15.
         bcseguridad_Usuario.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// When sdtToBc is 1, the fields are written into the new SDT. Otherwise the fields are read
      /// from it. An empty mode always becomes INS.
      /// </summary>
      public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         // Binding the same SDT again copies nothing in either direction; only an empty mode is
         // replaced.
         if ( sdt != bcseguridad_Usuario )
         {
            bcseguridad_Usuario = (SdtUsuario)(sdt);
            if ( StringUtil.StrCmp(bcseguridad_Usuario.gxTpr_Mode, "") == 0 )
            {
               // Set before the copy, so RowToVars15 picks up INS as the mode.
               bcseguridad_Usuario.gxTpr_Mode = "INS";
            }
            if ( sdtToBc == 1 )
            {
               VarsToRow15( bcseguridad_Usuario) ;
            }
            else
            {
               RowToVars15( bcseguridad_Usuario) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(bcseguridad_Usuario.gxTpr_Mode, "") == 0 )
            {
               bcseguridad_Usuario.gxTpr_Mode = "INS";
            }
         }
      }

      /// <summary>
      /// Each inner array lists the output buffers of one cursor by index; cursors this handler
      /// does not open get none.
      /// </summary>
      public override void initialize( )
      {
         // Gx_mode starts empty, so IsIns, IsUpd and IsDlt are all false until a mode is set.
         Gx_mode = "";
         endTrnMsgTxt = "";
         endTrnMsgCod = "";
         A82UsuarioNombre = "";
         A83UsuarioApellidoPat = "";
         A84UsuarioApellidoMat = "";
         A85UsuarioUsername = "";
         A86UsuarioPassword = "";
         A87UsuarioKey = "";
         A78EstatusUsuarioNombre = "";
         A3Mb_Epr_cod = "";
         Z82UsuarioNombre = "";
         Z83UsuarioApellidoPat = "";
         Z84UsuarioApellidoMat = "";
         Z85UsuarioUsername = "";
         Z86UsuarioPassword = "";
         Z87UsuarioKey = "";
         // Each buffer is a one-element array; the methods above read element 0 after each
         // execute.
         BC000F2_A15UsuarioId = new short[1] ;
         BC000F2_A82UsuarioNombre = new string[] {""} ;
         BC000F2_A83UsuarioApellidoPat = new string[] {""} ;
         BC000F2_A84UsuarioApellidoMat = new string[] {""} ;
         BC000F2_A85UsuarioUsername = new string[] {""} ;
         BC000F2_A86UsuarioPassword = new string[] {""} ;
         BC000F2_A87UsuarioKey = new string[] {""} ;
         BC000F2_A90UsuarioFecha = new DateTime[] {DateTime.MinValue} ;
         BC000F2_A91UsuarioFecUltMod = new DateTime[] {DateTime.MinValue} ;
         BC000F2_A157UltimoIntento = new DateTime[] {DateTime.MinValue} ;
         BC000F2_A89UsuarioFallidos = new short[1] ;
         BC000F2_A5EstatusUsuarioId = new short[1] ;
         BC000F2_A13RolId = new long[1] ;
         BC000F4_A78EstatusUsuarioNombre = new string[] {""} ;
         BC000F5_A3Mb_Epr_cod = new string[] {""} ;
         BC000F7_A15UsuarioId = new short[1] ;
         BC000F8_A15UsuarioId = new short[1] ;
         BC000F17_A15UsuarioId = new short[1] ;
         BC000F17_A82UsuarioNombre = new string[] {""} ;
         BC000F17_A83UsuarioApellidoPat = new string[] {""} ;
         BC000F17_A84UsuarioApellidoMat = new string[] {""} ;
         BC000F17_A85UsuarioUsername = new string[] {""} ;
         BC000F17_A86UsuarioPassword = new string[] {""} ;
         BC000F17_A87UsuarioKey = new string[] {""} ;
         BC000F17_A90UsuarioFecha = new DateTime[] {DateTime.MinValue} ;
         BC000F17_A91UsuarioFecUltMod = new DateTime[] {DateTime.MinValue} ;
         BC000F17_A157UltimoIntento = new DateTime[] {DateTime.MinValue} ;
         BC000F17_A89UsuarioFallidos = new short[1] ;
         BC000F17_A78EstatusUsuarioNombre = new string[] {""} ;
         BC000F17_A5EstatusUsuarioId = new short[1] ;
         BC000F17_A13RolId = new long[1] ;
         BC000F17_A3Mb_Epr_cod = new string[] {""} ;
         // BackMsgLst is overwritten with the caller's list by Save, Update and LoadKey on entry.
         BackMsgLst = new GeneXus.Application.msglist();
         LclMsgLst = new GeneXus.Application.msglist();
         // The outer array is indexed by cursor number: entry 0 is the concurrency reread, 2 and 3
         // the status and role lookups, 5 the existence test, 6 the insert's generated key, and 15
         // the joined read. Within an entry the buffers follow column order, so a buffer moved to
         // the wrong position receives another cursor's columns.
         pr_default = new GeneXus.Data.NTier.DataStoreProvider(context, new usuario_bc__default(),
            new Object[][] {
                new Object[] {
               BC000F2_A15UsuarioId, BC000F2_A82UsuarioNombre, BC000F2_A83UsuarioApellidoPat, BC000F2_A84UsuarioApellidoMat, BC000F2_A85UsuarioUsername, BC000F2_A86UsuarioPassword, BC000F2_A87UsuarioKey, BC000F2_A90UsuarioFecha, BC000F2_A91UsuarioFecUltMod, BC000F2_A157UltimoIntento,
               BC000F2_A89UsuarioFallidos, BC000F2_A5EstatusUsuarioId, BC000F2_A13RolId
               }
               , new Object[] {
               }
               , new Object[] {
               BC000F4_A78EstatusUsuarioNombre
               }
               , new Object[] {
               BC000F5_A3Mb_Epr_cod
               }
               , new Object[] {
               }
               , new Object[] {
               BC000F7_A15UsuarioId
               }
               , new Object[] {
               BC000F8_A15UsuarioId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000F17_A15UsuarioId, BC000F17_A82UsuarioNombre, BC000F17_A83UsuarioApellidoPat, BC000F17_A84UsuarioApellidoMat, BC000F17_A85UsuarioUsername, BC000F17_A86UsuarioPassword, BC000F17_A87UsuarioKey, BC000F17_A90UsuarioFecha, BC000F17_A91UsuarioFecUltMod, BC000F17_A157UltimoIntento,
               BC000F17_A89UsuarioFallidos, BC000F17_A78EstatusUsuarioNombre, BC000F17_A5EstatusUsuarioId, BC000F17_A13RolId, BC000F17_A3Mb_Epr_cod
               }
            }
         );
      }

      /// <summary>
      /// Explicit interface property over the handler's own context field, so setting it through
      /// IGxSilentTrn changes the context every method here uses.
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
      /// Set to 1 by any failed check and reset to 0 by each public entry point; Errors() and
      /// Update() report it.
      /// </summary>
      private short AnyError ;
      /// <summary>
      /// 1 when the last GetKey0F15 or ScanKeyStart0F15 found the row, else 0; each call overwrites
      /// it.
      /// </summary>
      private short RcdFound15 ;
      /// <summary>
      /// The Z fields hold the values last read or saved. CheckOptimisticConcurrency0F15 compares
      /// them with the stored row, and SaveImpl compares this key with A15UsuarioId.
      /// </summary>
      private short Z15UsuarioId ;
      private short A15UsuarioId ;
      private short Z89UsuarioFallidos ;
      private short A89UsuarioFallidos ;
      private short Z5EstatusUsuarioId ;
      private short A5EstatusUsuarioId ;
      /// <summary>
      /// 1 from a successful insert or update until AfterTrn consumes it.
      /// </summary>
      private int trnEnded ;
      private long Z13RolId ;
      private long A13RolId ;
      /// <summary>
      /// The mode string SaveImpl and UpdateImpl branch on; GetMode and SetMode keep it in step
      /// with the SDT.
      /// </summary>
      private string Gx_mode ;
      private string endTrnMsgTxt ;
      private string endTrnMsgCod ;
      private string Z82UsuarioNombre ;
      private string A82UsuarioNombre ;
      private string Z83UsuarioApellidoPat ;
      private string A83UsuarioApellidoPat ;
      private string Z84UsuarioApellidoMat ;
      private string A84UsuarioApellidoMat ;
      private string Z85UsuarioUsername ;
      private string A85UsuarioUsername ;
      private string Z86UsuarioPassword ;
      private string A86UsuarioPassword ;
      private string Z87UsuarioKey ;
      private string A87UsuarioKey ;
      /// <summary>
      /// Filled from EstatusUsuarioId and RolId lookups; neither has a Z copy, and neither is
      /// written by the insert or update.
      /// </summary>
      private string A78EstatusUsuarioNombre ;
      private string A3Mb_Epr_cod ;
      private DateTime Z90UsuarioFecha ;
      private DateTime A90UsuarioFecha ;
      private DateTime Z91UsuarioFecUltMod ;
      private DateTime A91UsuarioFecUltMod ;
      private DateTime Z157UltimoIntento ;
      private DateTime A157UltimoIntento ;
      /// <summary>
      /// The SDT bound by SetSDT; it stays null until SetSDT runs.
      /// </summary>
      private SdtUsuario bcseguridad_Usuario ;
      /// <summary>
      /// Created in initialize; every database step here goes through it by cursor number.
      /// </summary>
      private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
      private short[] BC000F2_A15UsuarioId ;
      private string[] BC000F2_A82UsuarioNombre ;
      private string[] BC000F2_A83UsuarioApellidoPat ;
      private string[] BC000F2_A84UsuarioApellidoMat ;
      private string[] BC000F2_A85UsuarioUsername ;
      private string[] BC000F2_A86UsuarioPassword ;
      private string[] BC000F2_A87UsuarioKey ;
      private DateTime[] BC000F2_A90UsuarioFecha ;
      private DateTime[] BC000F2_A91UsuarioFecUltMod ;
      private DateTime[] BC000F2_A157UltimoIntento ;
      private short[] BC000F2_A89UsuarioFallidos ;
      private short[] BC000F2_A5EstatusUsuarioId ;
      private long[] BC000F2_A13RolId ;
      private string[] BC000F4_A78EstatusUsuarioNombre ;
      private string[] BC000F5_A3Mb_Epr_cod ;
      private short[] BC000F7_A15UsuarioId ;
      private short[] BC000F8_A15UsuarioId ;
      private short[] BC000F17_A15UsuarioId ;
      private string[] BC000F17_A82UsuarioNombre ;
      private string[] BC000F17_A83UsuarioApellidoPat ;
      private string[] BC000F17_A84UsuarioApellidoMat ;
      private string[] BC000F17_A85UsuarioUsername ;
      private string[] BC000F17_A86UsuarioPassword ;
      private string[] BC000F17_A87UsuarioKey ;
      private DateTime[] BC000F17_A90UsuarioFecha ;
      private DateTime[] BC000F17_A91UsuarioFecUltMod ;
      private DateTime[] BC000F17_A157UltimoIntento ;
      private short[] BC000F17_A89UsuarioFallidos ;
      private string[] BC000F17_A78EstatusUsuarioNombre ;
      private short[] BC000F17_A5EstatusUsuarioId ;
      private long[] BC000F17_A13RolId ;
      private string[] BC000F17_A3Mb_Epr_cod ;
      private GeneXus.Application.msglist BackMsgLst ;
      private GeneXus.Application.msglist LclMsgLst ;
   }

}
