/*
 * Manages one session record keyed by a token string, through the silent transaction interface.
 * The record's values move between an SdtSesion object and A-prefixed fields, with Z-prefixed
 * fields holding the values as last read. Before writing, the code checks foreign keys, date
 * ranges and optimistic concurrency, then inserts, updates or deletes through numbered cursors of
 * pr_default. The public entry points swap in a local message list, read the SDT with RowToVars27,
 * pick a path from Gx_mode and AnyError, write results back with VarsToRow27, and restore the
 * caller's list. initialize builds pr_default and its result buffers, so it must run before any
 * method that executes a cursor.
 */
using GeneXus;
using System;
using System.Data.SqlTypes;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
namespace GeneXus.Programs.seguridad {
   /// <summary>
   /// The shared state is AnyError, which each step checks before it goes on, plus Gx_mode ("INS",
   /// "UPD", "DLT" or "DSP") and RcdFound27. Calls are not re-entrant: one method's mode or flags
   /// can be overwritten by another method it calls.
   /// </summary>
   public class sesion_bc : GeneXus.Http.GXHttpHandler, GeneXus.Utils.IGxSilentTrn
   {
      /// <summary>
      /// Builds its own context and loads every named data store into it. IsMain = true makes
      /// cleanup close the context's connections.
      /// </summary>
      public sesion_bc( )
      {
         context = new GxContext( );
         GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context ) ;
         dsSPModelo = context.GetDataStore("SPModelo");
         dsTEST = context.GetDataStore("TEST");
         dsBovedaFiscal = context.GetDataStore("BovedaFiscal");
         dsDataStore3 = context.GetDataStore("DataStore3");
         dsDataStore2 = context.GetDataStore("DataStore2");
         dsAzureBovedaF = context.GetDataStore("AzureBovedaF");
         dsDatosExternos = context.GetDataStore("DatosExternos");
         dsDefault = context.GetDataStore("Default");
          IsMain = true;
      }

      /// <summary>
      /// Shares the caller's context and does not call LoadDataStores, unlike the other
      /// constructor. IsMain = false keeps cleanup from closing connections that belong to the
      /// caller.
      /// </summary>
      public sesion_bc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsSPModelo = context.GetDataStore("SPModelo");
         dsTEST = context.GetDataStore("TEST");
         dsBovedaFiscal = context.GetDataStore("BovedaFiscal");
         dsDataStore3 = context.GetDataStore("DataStore3");
         dsDataStore2 = context.GetDataStore("DataStore2");
         dsAzureBovedaF = context.GetDataStore("AzureBovedaF");
         dsDatosExternos = context.GetDataStore("DatosExternos");
         dsDefault = context.GetDataStore("Default");
      }

      protected void INITTRN( )
      {
      }

      /// <summary>
      /// Reads the SDT into fields, clears every non-key field to its default and writes the result
      /// back, so the token survives. Gx_mode is set to "INS" only after AddRow0S27, so the SDT
      /// keeps the mode it was read with.
      /// </summary>
      public void GetInsDefault( )
      {
         ReadRow0S27( ) ;
         standaloneNotModal( ) ;
         InitializeNonKey0S27( ) ;
         standaloneModal( ) ;
         AddRow0S27( ) ;
         Gx_mode = "INS";
      }

      /// <summary>
      /// trnEnded is set only by EndLevel0S27 on success. After an insert, the new token becomes
      /// the old key and the mode becomes "UPD" (also written into the SDT by SetMode), so a
      /// following Save updates the same row instead of inserting again.
      /// </summary>
      protected void AfterTrn( )
      {
         if ( trnEnded == 1 )
         {
            if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( endTrnMsgTxt)) ) )
            {
               GX_msglist.addItem(endTrnMsgTxt, endTrnMsgCod, 0, "", true);
            }
            // trnEnded is reset here, so a second AfterTrn call in the same operation posts
            // nothing. Both SaveImpl's delete branch and its final line call AfterTrn.
            trnEnded = 0;
            standaloneNotModal( ) ;
            standaloneModal( ) ;
            if ( IsIns( ) )
            {
               Z37SesionToken = A37SesionToken;
               SetMode("UPD");
            }
         }
         // The message is cleared on every call, so a stale success text is never posted by a
         // later transaction.
         endTrnMsgTxt = "";
      }

      public override String ToString( )
      {
         return "" ;
      }

      public GeneXus.Utils.GxContentInfo GetContentInfo( )
      {
         return null;
      }

      public bool Reindex( )
      {
         return true;
      }

      /// <summary>
      /// Runs validation without writing anything. In "DLT" mode it only refreshes the looked-up
      /// fields. In other modes it checks foreign keys and dates, then snapshots RolId and
      /// Mb_Epr_cod through groups 4 and 5.
      /// </summary>
      protected void CONFIRM_0S0( )
      {
         BeforeValidate0S27( ) ;
         if ( AnyError == 0 )
         {
            if ( IsDlt( ) )
            {
               OnDeleteControls0S27( ) ;
            }
            else
            {
               CheckExtendedTable0S27( ) ;
               if ( AnyError == 0 )
               {
                  ZM0S27( 4) ;
                  ZM0S27( 5) ;
               }
               // The lookup cursors are closed even when CheckExtendedTable0S27 failed part way.
               CloseExtendedTableCursors0S27( ) ;
            }
         }
         if ( AnyError == 0 )
         {
            // Every current caller goes through insert_Check, which resets this to 0 at once.
            IsConfirmed = 1;
         }
      }

      /// <summary>
      /// Copies current values into the Z snapshots by group: 3 covers the stored session columns,
      /// 4 covers RolId, 5 covers Mb_Epr_cod, and 0 covers all three. -3 also includes the token
      /// and runs right after a load. For example, ZM0S27(4) touches only Z13RolId.
      /// </summary>
      protected void ZM0S27( short GX_JID )
      {
         if ( ( GX_JID == 3 ) || ( GX_JID == 0 ) )
         {
            Z149SesionKey = A149SesionKey;
            Z146SesionInicio = A146SesionInicio;
            Z147SesionFin = A147SesionFin;
            Z148SesionEstatus = A148SesionEstatus;
            Z15UsuarioId = A15UsuarioId;
         }
         if ( ( GX_JID == 4 ) || ( GX_JID == 0 ) )
         {
            Z13RolId = A13RolId;
         }
         if ( ( GX_JID == 5 ) || ( GX_JID == 0 ) )
         {
            Z3Mb_Epr_cod = A3Mb_Epr_cod;
         }
         if ( GX_JID == -3 )
         {
            Z37SesionToken = A37SesionToken;
            Z149SesionKey = A149SesionKey;
            Z146SesionInicio = A146SesionInicio;
            Z147SesionFin = A147SesionFin;
            Z148SesionEstatus = A148SesionEstatus;
            Z15UsuarioId = A15UsuarioId;
            Z13RolId = A13RolId;
            Z3Mb_Epr_cod = A3Mb_Epr_cod;
         }
      }

      protected void standaloneNotModal( )
      {
      }

      protected void standaloneModal( )
      {
      }

      /// <summary>
      /// Cursor 4 reads the row for A37SesionToken together with the joined RolId and Mb_Epr_cod.
      /// On a hit it snapshots everything with -3. On a miss, status 101, it leaves RcdFound27 and
      /// the fields as they were.
      /// </summary>
      protected void Load0S27( )
      {
         /* Using cursor BC000S6 */
         pr_default.execute(4, new Object[] {A37SesionToken});
         if ( (pr_default.getStatus(4) != 101) )
         {
            RcdFound27 = 1;
            A13RolId = BC000S6_A13RolId[0];
            n13RolId = BC000S6_n13RolId[0];
            A149SesionKey = BC000S6_A149SesionKey[0];
            A146SesionInicio = BC000S6_A146SesionInicio[0];
            A147SesionFin = BC000S6_A147SesionFin[0];
            n147SesionFin = BC000S6_n147SesionFin[0];
            A148SesionEstatus = BC000S6_A148SesionEstatus[0];
            A15UsuarioId = BC000S6_A15UsuarioId[0];
            A3Mb_Epr_cod = BC000S6_A3Mb_Epr_cod[0];
            ZM0S27( -3) ;
         }
         pr_default.close(4);
         OnLoadActions0S27( ) ;
      }

      protected void OnLoadActions0S27( )
      {
      }

      /// <summary>
      /// Validates references and ranges and sets AnyError on each failure, without returning
      /// early, so several messages can pile up. Cursor 2 checks that UsuarioId exists and yields
      /// its RolId. Cursor 3 uses that RolId, with its null flag, to fetch Mb_Epr_cod.
      /// </summary>
      protected void CheckExtendedTable0S27( )
      {
         nIsDirty_27 = 0;
         standaloneModal( ) ;
         /* Using cursor BC000S4 */
         pr_default.execute(2, new Object[] {A15UsuarioId});
         if ( (pr_default.getStatus(2) == 101) )
         {
            GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Usuario", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "USUARIOID");
            AnyError = 1;
         }
         // RolId is taken from the user lookup and becomes the key of the next lookup.
         A13RolId = BC000S4_A13RolId[0];
         n13RolId = BC000S4_n13RolId[0];
         pr_default.close(2);
         /* Using cursor BC000S5 */
         pr_default.execute(3, new Object[] {n13RolId, A13RolId});
         if ( (pr_default.getStatus(3) == 101) )
         {
            // A missing Rol row is an error only when RolId is nonzero, so zero counts as "no
            // role".
            if ( ! ( (0==A13RolId) ) )
            {
               GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Rol", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "");
               AnyError = 1;
            }
         }
         A3Mb_Epr_cod = BC000S5_A3Mb_Epr_cod[0];
         pr_default.close(3);
         // DateTime.MinValue counts as empty and passes. Any other value must be on or after
         // 1753-01-01 00:00:00; for example, 1700-05-01 adds OutOfRange for "Sesion Inicio".
         if ( ! ( (DateTime.MinValue==A146SesionInicio) || ( A146SesionInicio >= context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0)) ) )
         {
            GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "Sesion Inicio", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
            AnyError = 1;
         }
         // The same rule applies to the end date, reported as "Sesion Fin".
         if ( ! ( (DateTime.MinValue==A147SesionFin) || ( A147SesionFin >= context.localUtil.YMDHMSToT( 1753, 1, 1, 0, 0, 0)) ) )
         {
            GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_OutOfRange", ""), context.GetMessage( "Sesion Fin", ""), "", "", "", "", "", "", "", ""), "OutOfRange", 1, "");
            AnyError = 1;
         }
      }

      protected void CloseExtendedTableCursors0S27( )
      {
         pr_default.close(2);
         pr_default.close(3);
      }

      protected void enableDisable( )
      {
      }

      /// <summary>
      /// Cursor 5 checks only whether the token exists and sets RcdFound27 to 1 or 0. It loads no
      /// field values.
      /// </summary>
      protected void GetKey0S27( )
      {
         /* Using cursor BC000S7 */
         pr_default.execute(5, new Object[] {A37SesionToken});
         if ( (pr_default.getStatus(5) != 101) )
         {
            RcdFound27 = 1;
         }
         else
         {
            RcdFound27 = 0;
         }
         pr_default.close(5);
      }

      /// <summary>
      /// Cursor 1 reads the stored columns for the token. ZM0S27(3) runs before the A fields are
      /// overwritten. Load0S27 then re-reads through cursor 4 and its -3 snapshot leaves Z equal to
      /// the loaded row.
      /// </summary>
      protected void getByPrimaryKey( )
      {
         /* Using cursor BC000S3 */
         pr_default.execute(1, new Object[] {A37SesionToken});
         if ( (pr_default.getStatus(1) != 101) )
         {
            ZM0S27( 3) ;
            RcdFound27 = 1;
            A37SesionToken = BC000S3_A37SesionToken[0];
            A149SesionKey = BC000S3_A149SesionKey[0];
            A146SesionInicio = BC000S3_A146SesionInicio[0];
            A147SesionFin = BC000S3_A147SesionFin[0];
            n147SesionFin = BC000S3_n147SesionFin[0];
            A148SesionEstatus = BC000S3_A148SesionEstatus[0];
            A15UsuarioId = BC000S3_A15UsuarioId[0];
            Z37SesionToken = A37SesionToken;
            // The mode is switched to "DSP" around the load and then restored, so the caller's
            // "INS" or "UPD" choice survives.
            sMode27 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Load0S27( ) ;
            // If the load reported an error, the record is treated as not found and its non-key
            // fields are cleared.
            if ( AnyError == 1 )
            {
               RcdFound27 = 0;
               InitializeNonKey0S27( ) ;
            }
            Gx_mode = sMode27;
         }
         else
         {
            RcdFound27 = 0;
            InitializeNonKey0S27( ) ;
            sMode27 = Gx_mode;
            Gx_mode = "DSP";
            standaloneModal( ) ;
            Gx_mode = sMode27;
         }
         pr_default.close(1);
      }

      /// <summary>
      /// Chooses "INS" or "UPD" from whether the token exists, then loads the row, or clears the
      /// fields on a miss.
      /// </summary>
      protected void getEqualNoModal( )
      {
         GetKey0S27( ) ;
         if ( RcdFound27 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
         }
         getByPrimaryKey( ) ;
      }

      /// <summary>
      /// Runs the confirmation checks as a dry run. IsConfirmed is put back to 0, so nothing is
      /// marked ready to commit. The update and delete checks use this same method, and CONFIRM_0S0
      /// picks the branch from Gx_mode.
      /// </summary>
      protected void insert_Check( )
      {
         CONFIRM_0S0( ) ;
         IsConfirmed = 0;
      }

      protected void update_Check( )
      {
         insert_Check( ) ;
      }

      protected void delete_Check( )
      {
         insert_Check( ) ;
      }

      /// <summary>
      /// Runs only outside insert mode. Cursor 0 re-reads the stored row. Status 103 is reported as
      /// a lock. A missing row, or any difference between a stored column and its Z snapshot, is
      /// reported as RecordWasChanged. For example, Z148SesionEstatus 1 against a stored 2 stops
      /// the write. The token, RolId and Mb_Epr_cod are not compared.
      /// </summary>
      protected void CheckOptimisticConcurrency0S27( )
      {
         if ( ! IsIns( ) )
         {
            /* Using cursor BC000S2 */
            pr_default.execute(0, new Object[] {A37SesionToken});
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"Sesion"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else if ( (pr_default.getStatus(0) == 101) || ( StringUtil.StrCmp(Z149SesionKey, BC000S2_A149SesionKey[0]) != 0 ) || ( Z146SesionInicio != BC000S2_A146SesionInicio[0] ) || ( Z147SesionFin != BC000S2_A147SesionFin[0] ) || ( Z148SesionEstatus != BC000S2_A148SesionEstatus[0] ) || ( Z15UsuarioId != BC000S2_A15UsuarioId[0] ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"Sesion"}), "RecordWasChanged", 1, "");
               AnyError = 1;
            }
         }
      }

      /// <summary>
      /// Validates the row, snapshots all groups, runs the hook methods (empty here), then inserts
      /// through cursor 6. The values are the token, key, start date, the end date with its null
      /// flag, status and user id.
      /// </summary>
      protected void Insert0S27( )
      {
         BeforeValidate0S27( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0S27( ) ;
         }
         if ( AnyError == 0 )
         {
            ZM0S27( 0) ;
            CheckOptimisticConcurrency0S27( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0S27( ) ;
               if ( AnyError == 0 )
               {
                  BeforeInsert0S27( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000S8 */
                     pr_default.execute(6, new Object[] {A37SesionToken, A149SesionKey, A146SesionInicio, n147SesionFin, A147SesionFin, A148SesionEstatus, A15UsuarioId});
                     pr_default.close(6);
                     // The Sesion table is marked as changed in the smart cache before the status
                     // is checked, so a failed insert still invalidates cached reads.
                     dsDefault.SmartCacheProvider.SetUpdated("Sesion");
                     // Status 1 from the insert is reported with code DuplicatePrimaryKey.
                     // InsertOrUpdate reads that code to fall back to an update.
                     if ( (pr_default.getStatus(6) == 1) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
                        AnyError = 1;
                     }
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           endTrnMsgTxt = context.GetMessage( "GXM_sucadded", "");
                           endTrnMsgCod = "SuccessfullyAdded";
                        }
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
            else
            {
               Load0S27( ) ;
            }
            // EndLevel0S27 runs whether the write succeeded or not. It sets trnEnded only when
            // AnyError is 0.
            EndLevel0S27( ) ;
         }
         CloseExtendedTableCursors0S27( ) ;
      }

      /// <summary>
      /// Follows the same validation chain as Insert0S27, plus the concurrency check against the Z
      /// snapshot. Cursor 7 then writes the non-key columns, with the token as the last parameter
      /// to select the row.
      /// </summary>
      protected void Update0S27( )
      {
         BeforeValidate0S27( ) ;
         if ( AnyError == 0 )
         {
            CheckExtendedTable0S27( ) ;
         }
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0S27( ) ;
            if ( AnyError == 0 )
            {
               AfterConfirm0S27( ) ;
               if ( AnyError == 0 )
               {
                  BeforeUpdate0S27( ) ;
                  if ( AnyError == 0 )
                  {
                     /* Using cursor BC000S9 */
                     pr_default.execute(7, new Object[] {A149SesionKey, A146SesionInicio, n147SesionFin, A147SesionFin, A148SesionEstatus, A15UsuarioId, A37SesionToken});
                     pr_default.close(7);
                     dsDefault.SmartCacheProvider.SetUpdated("Sesion");
                     // Status 103 from the update is reported as a lock. The row may have been
                     // locked after the concurrency check.
                     if ( (pr_default.getStatus(7) == 103) )
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"Sesion"}), "RecordIsLocked", 1, "");
                        AnyError = 1;
                     }
                     DeferredUpdate0S27( ) ;
                     if ( AnyError == 0 )
                     {
                        if ( AnyError == 0 )
                        {
                           // Re-reads the row so the A fields and the Z snapshot match what is now
                           // stored. A later update then compares against these values.
                           getByPrimaryKey( ) ;
                           endTrnMsgTxt = context.GetMessage( "GXM_sucupdated", "");
                           endTrnMsgCod = "SuccessfullyUpdated";
                        }
                     }
                     else
                     {
                        GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                        AnyError = 1;
                     }
                  }
               }
            }
            EndLevel0S27( ) ;
         }
         CloseExtendedTableCursors0S27( ) ;
      }

      protected void DeferredUpdate0S27( )
      {
      }

      /// <summary>
      /// Forces "DLT" mode, checks concurrency, refreshes the looked-up fields and removes the row
      /// through cursor 8. No foreign-key or extended-table checks run on this path.
      /// </summary>
      protected void delete( )
      {
         Gx_mode = "DLT";
         BeforeValidate0S27( ) ;
         if ( AnyError == 0 )
         {
            CheckOptimisticConcurrency0S27( ) ;
         }
         if ( AnyError == 0 )
         {
            OnDeleteControls0S27( ) ;
            AfterConfirm0S27( ) ;
            if ( AnyError == 0 )
            {
               BeforeDelete0S27( ) ;
               if ( AnyError == 0 )
               {
                  /* No cascading delete specified. */
                  /* Using cursor BC000S10 */
                  pr_default.execute(8, new Object[] {A37SesionToken});
                  pr_default.close(8);
                  dsDefault.SmartCacheProvider.SetUpdated("Sesion");
                  if ( AnyError == 0 )
                  {
                     if ( AnyError == 0 )
                     {
                        endTrnMsgTxt = context.GetMessage( "GXM_sucdeleted", "");
                        endTrnMsgCod = "SuccessfullyDeleted";
                     }
                  }
                  else
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_unexp", ""), 1, "");
                     AnyError = 1;
                  }
               }
            }
         }
         // At this point Gx_mode already holds "DLT", so EndLevel0S27 runs in delete mode and the
         // mode stays "DLT" afterwards.
         sMode27 = Gx_mode;
         Gx_mode = "DLT";
         EndLevel0S27( ) ;
         Gx_mode = sMode27;
      }

      /// <summary>
      /// Fills RolId from the user (cursor 9) and Mb_Epr_cod from the role (cursor 10). No status
      /// is checked, so a missing row raises no error here.
      /// </summary>
      protected void OnDeleteControls0S27( )
      {
         standaloneModal( ) ;
         if ( AnyError == 0 )
         {
            /* Using cursor BC000S11 */
            pr_default.execute(9, new Object[] {A15UsuarioId});
            A13RolId = BC000S11_A13RolId[0];
            n13RolId = BC000S11_n13RolId[0];
            pr_default.close(9);
            /* Using cursor BC000S12 */
            pr_default.execute(10, new Object[] {n13RolId, A13RolId});
            A3Mb_Epr_cod = BC000S12_A3Mb_Epr_cod[0];
            pr_default.close(10);
         }
      }

      /// <summary>
      /// Cursor 0 is opened only by the concurrency check, which inserts skip, so it is closed only
      /// outside insert mode. On error, the context's redirect location and user return flag are
      /// cleared.
      /// </summary>
      protected void EndLevel0S27( )
      {
         if ( ! IsIns( ) )
         {
            pr_default.close(0);
         }
         if ( AnyError == 0 )
         {
            BeforeComplete0S27( ) ;
         }
         if ( AnyError == 0 )
         {
            trnEnded = 1;
         }
         IsModified = 0;
         if ( AnyError != 0 )
         {
            context.wjLoc = "";
            context.nUserReturn = 0;
         }
      }

      /// <summary>
      /// Opens cursor 11 for the token and loads every field, including the joined RolId and
      /// Mb_Epr_cod. The cursor stays open until ScanKeyEnd0S27. RcdFound27 is set to 0 first, so a
      /// miss reads as not found.
      /// </summary>
      public void ScanKeyStart0S27( )
      {
         /* Using cursor BC000S13 */
         pr_default.execute(11, new Object[] {A37SesionToken});
         RcdFound27 = 0;
         if ( (pr_default.getStatus(11) != 101) )
         {
            RcdFound27 = 1;
            A13RolId = BC000S13_A13RolId[0];
            n13RolId = BC000S13_n13RolId[0];
            A37SesionToken = BC000S13_A37SesionToken[0];
            A149SesionKey = BC000S13_A149SesionKey[0];
            A146SesionInicio = BC000S13_A146SesionInicio[0];
            A147SesionFin = BC000S13_A147SesionFin[0];
            n147SesionFin = BC000S13_n147SesionFin[0];
            A148SesionEstatus = BC000S13_A148SesionEstatus[0];
            A15UsuarioId = BC000S13_A15UsuarioId[0];
            A3Mb_Epr_cod = BC000S13_A3Mb_Epr_cod[0];
         }
      }

      /// <summary>
      /// Moves cursor 11 forward and reloads through ScanKeyLoad0S27, which sets RcdFound27 back to
      /// 1 only if another row came back.
      /// </summary>
      protected void ScanKeyNext0S27( )
      {
         pr_default.readNext(11);
         RcdFound27 = 0;
         ScanKeyLoad0S27( ) ;
      }

      /// <summary>
      /// Loads in "DSP" mode and restores the caller's mode afterwards.
      /// </summary>
      protected void ScanKeyLoad0S27( )
      {
         sMode27 = Gx_mode;
         Gx_mode = "DSP";
         if ( (pr_default.getStatus(11) != 101) )
         {
            RcdFound27 = 1;
            A13RolId = BC000S13_A13RolId[0];
            n13RolId = BC000S13_n13RolId[0];
            A37SesionToken = BC000S13_A37SesionToken[0];
            A149SesionKey = BC000S13_A149SesionKey[0];
            A146SesionInicio = BC000S13_A146SesionInicio[0];
            A147SesionFin = BC000S13_A147SesionFin[0];
            n147SesionFin = BC000S13_n147SesionFin[0];
            A148SesionEstatus = BC000S13_A148SesionEstatus[0];
            A15UsuarioId = BC000S13_A15UsuarioId[0];
            A3Mb_Epr_cod = BC000S13_A3Mb_Epr_cod[0];
         }
         Gx_mode = sMode27;
      }

      protected void ScanKeyEnd0S27( )
      {
         pr_default.close(11);
      }

      protected void AfterConfirm0S27( )
      {
      }

      protected void BeforeInsert0S27( )
      {
      }

      protected void BeforeUpdate0S27( )
      {
      }

      protected void BeforeDelete0S27( )
      {
      }

      protected void BeforeComplete0S27( )
      {
      }

      protected void BeforeValidate0S27( )
      {
      }

      protected void DisableAttributes0S27( )
      {
      }

      protected void send_integrity_lvl_hashes0S27( )
      {
      }

      /// <summary>
      /// Writes the fields into the bound SDT.
      /// </summary>
      protected void AddRow0S27( )
      {
         VarsToRow27( bcseguridad_Sesion) ;
      }

      /// <summary>
      /// Reads the bound SDT into the fields.
      /// </summary>
      protected void ReadRow0S27( )
      {
         RowToVars27( bcseguridad_Sesion, 1) ;
      }

      /// <summary>
      /// Clears the non-key values and their snapshots. A37SesionToken, Z37SesionToken, Z13RolId
      /// and Z3Mb_Epr_cod are left as they are, so a cleared record keeps its key.
      /// </summary>
      protected void InitializeNonKey0S27( )
      {
         A13RolId = 0;
         n13RolId = false;
         A3Mb_Epr_cod = "";
         A15UsuarioId = 0;
         A149SesionKey = "";
         A146SesionInicio = DateTime.MinValue;
         A147SesionFin = DateTime.MinValue;
         n147SesionFin = false;
         A148SesionEstatus = 0;
         Z149SesionKey = "";
         Z146SesionInicio = DateTime.MinValue;
         Z147SesionFin = DateTime.MinValue;
         Z148SesionEstatus = 0;
         Z15UsuarioId = 0;
      }

      protected void InitAll0S27( )
      {
         A37SesionToken = "";
         InitializeNonKey0S27( ) ;
      }

      protected void StandaloneModalInsert( )
      {
      }

      /// <summary>
      /// Each predicate is an exact, case-sensitive match on Gx_mode, so an empty mode matches none
      /// of them.
      /// </summary>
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

      protected bool IsDsp( )
      {
         return (StringUtil.StrCmp(Gx_mode, "DSP")==0)  ;
      }

      /// <summary>
      /// Copies the mode, current values, Z snapshots and the SesionFin null flag (as 0 or 1) into
      /// the SDT. n13RolId has no SDT counterpart here.
      /// </summary>
      public void VarsToRow27( SdtSesion obj27 )
      {
         obj27.gxTpr_Mode = Gx_mode;
         obj27.gxTpr_Mb_epr_cod = A3Mb_Epr_cod;
         obj27.gxTpr_Usuarioid = A15UsuarioId;
         obj27.gxTpr_Sesionkey = A149SesionKey;
         obj27.gxTpr_Sesioninicio = A146SesionInicio;
         obj27.gxTpr_Sesionfin = A147SesionFin;
         obj27.gxTpr_Sesionestatus = A148SesionEstatus;
         obj27.gxTpr_Sesiontoken = A37SesionToken;
         obj27.gxTpr_Sesiontoken_Z = Z37SesionToken;
         obj27.gxTpr_Mb_epr_cod_Z = Z3Mb_Epr_cod;
         obj27.gxTpr_Usuarioid_Z = Z15UsuarioId;
         obj27.gxTpr_Sesionkey_Z = Z149SesionKey;
         obj27.gxTpr_Sesioninicio_Z = Z146SesionInicio;
         obj27.gxTpr_Sesionfin_Z = Z147SesionFin;
         obj27.gxTpr_Sesionestatus_Z = Z148SesionEstatus;
         obj27.gxTpr_Sesionfin_N = Convert.ToInt16(n147SesionFin);
         obj27.gxTpr_Mode = Gx_mode;
      }

      public void KeyVarsToRow27( SdtSesion obj27 )
      {
         obj27.gxTpr_Sesiontoken = A37SesionToken;
      }

      /// <summary>
      /// The forceLoad argument is not read in this body. n147SesionFin is set to false first, then
      /// replaced by the SDT's flag, where any nonzero short becomes true.
      /// </summary>
      public void RowToVars27( SdtSesion obj27 ,
                               int forceLoad )
      {
         Gx_mode = obj27.gxTpr_Mode;
         A3Mb_Epr_cod = obj27.gxTpr_Mb_epr_cod;
         A15UsuarioId = obj27.gxTpr_Usuarioid;
         A149SesionKey = obj27.gxTpr_Sesionkey;
         A146SesionInicio = obj27.gxTpr_Sesioninicio;
         A147SesionFin = obj27.gxTpr_Sesionfin;
         n147SesionFin = false;
         A148SesionEstatus = obj27.gxTpr_Sesionestatus;
         A37SesionToken = obj27.gxTpr_Sesiontoken;
         Z37SesionToken = obj27.gxTpr_Sesiontoken_Z;
         Z3Mb_Epr_cod = obj27.gxTpr_Mb_epr_cod_Z;
         Z15UsuarioId = obj27.gxTpr_Usuarioid_Z;
         Z149SesionKey = obj27.gxTpr_Sesionkey_Z;
         Z146SesionInicio = obj27.gxTpr_Sesioninicio_Z;
         Z147SesionFin = obj27.gxTpr_Sesionfin_Z;
         Z148SesionEstatus = obj27.gxTpr_Sesionestatus_Z;
         n147SesionFin = Convert.ToBoolean(obj27.gxTpr_Sesionfin_N);
         Gx_mode = obj27.gxTpr_Mode;
      }

      /// <summary>
      /// Loads by the token in obj[0], using the local message list. A hit sets "UPD" and records
      /// the token as the old key. A miss sets "INS", leaves cleared fields in the SDT and adds
      /// PrimaryKeyNotFound.
      /// </summary>
      public void LoadKey( Object[] obj )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         A37SesionToken = (string)getParm(obj,0);
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         InitializeNonKey0S27( ) ;
         ScanKeyStart0S27( ) ;
         if ( RcdFound27 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
            Z37SesionToken = A37SesionToken;
         }
         // ZM0S27(-3) runs on a miss too, so the snapshot matches the cleared fields.
         ZM0S27( -3) ;
         OnLoadActions0S27( ) ;
         AddRow0S27( ) ;
         ScanKeyEnd0S27( ) ;
         if ( RcdFound27 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Like LoadKey, but the key comes from the bound SDT. removeAllItems runs before the swap,
      /// so it empties the list that was active at call time, not LclMsgLst.
      /// </summary>
      public void Load( )
      {
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         RowToVars27( bcseguridad_Sesion, 0) ;
         ScanKeyStart0S27( ) ;
         if ( RcdFound27 == 0 )
         {
            Gx_mode = "INS";
         }
         else
         {
            Gx_mode = "UPD";
            Z37SesionToken = A37SesionToken;
         }
         ZM0S27( -3) ;
         OnLoadActions0S27( ) ;
         AddRow0S27( ) ;
         ScanKeyEnd0S27( ) ;
         if ( RcdFound27 == 0 )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "");
            AnyError = 1;
         }
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Chooses the write from the mode and from whether the token exists. An existing row with an
      /// unchanged token is updated, or deleted in "DLT". A changed token is refused and restored.
      /// A missing row is inserted unless the mode is "DLT", or "UPD" with an unchanged token (the
      /// row was deleted).
      /// </summary>
      protected void SaveImpl( )
      {
         nKeyPressed = 1;
         GetKey0S27( ) ;
         if ( IsIns( ) )
         {
            /* Insert record */
            Insert0S27( ) ;
         }
         else
         {
            if ( RcdFound27 == 1 )
            {
               // Z37SesionToken is the key as last loaded. A different A37SesionToken means the
               // caller changed the key of an existing record, which is refused.
               if ( StringUtil.StrCmp(A37SesionToken, Z37SesionToken) != 0 )
               {
                  A37SesionToken = Z37SesionToken;
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( IsDlt( ) )
               {
                  delete( ) ;
                  AfterTrn( ) ;
               }
               else
               {
                  Gx_mode = "UPD";
                  /* Update record */
                  Update0S27( ) ;
               }
            }
            else
            {
               if ( IsDlt( ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "");
                  AnyError = 1;
               }
               else if ( StringUtil.StrCmp(A37SesionToken, Z37SesionToken) != 0 )
               {
                  if ( IsUpd( ) )
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
                     AnyError = 1;
                  }
                  else
                  {
                     Gx_mode = "INS";
                     /* Insert record */
                     Insert0S27( ) ;
                  }
               }
               else
               {
                  if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                     AnyError = 1;
                  }
                  else
                  {
                     Gx_mode = "INS";
                     /* Insert record */
                     Insert0S27( ) ;
                  }
               }
            }
         }
         // For the delete branch this is the second AfterTrn call. trnEnded was already reset, so
         // this call only clears the message text.
         AfterTrn( ) ;
      }

      /// <summary>
      /// Runs SaveImpl with the SDT's own mode and copies the outcome back. Errors are read
      /// afterwards through Errors and GetMessages.
      /// </summary>
      public void Save( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars27( bcseguridad_Sesion, 1) ;
         SaveImpl( ) ;
         VarsToRow27( bcseguridad_Sesion) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Inserts whatever mode the SDT holds and returns true only when AnyError is 0.
      /// </summary>
      public bool Insert( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars27( bcseguridad_Sesion, 1) ;
         Gx_mode = "INS";
         Insert0S27( ) ;
         AfterTrn( ) ;
         VarsToRow27( bcseguridad_Sesion) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// In "UPD" mode this is a normal save. In any other mode a fresh SdtSesion loads the stored
      /// row by token, the changed fields of the bound SDT are applied with UpdateDirties, and that
      /// object saves itself. Its messages, error state and mode then replace this instance's.
      /// </summary>
      protected void UpdateImpl( )
      {
         if ( IsUpd( ) )
         {
            SaveImpl( ) ;
         }
         else
         {
            SdtSesion cascadeSdt;
            GeneXus.Utils.IGxSilentTrn cascadeTrn;
            cascadeSdt = new SdtSesion(context);
            cascadeTrn = cascadeSdt.getTransaction();
            /* Load the smallest set of grid's SDT keys */
            cascadeSdt.Load(A37SesionToken);
            if ( cascadeTrn.Errors()==0 )
            {
               cascadeSdt.UpdateDirties(bcseguridad_Sesion);
               cascadeSdt.Save();
            }
            LclMsgLst = cascadeTrn.GetMessages();
            // Errors on this class reports only 0 or 1, so AnyError stays within the 0/1 range the
            // rest of the code tests.
            AnyError = (short)(cascadeTrn.Errors());
            context.GX_msglist = LclMsgLst;
            if ( cascadeTrn.Errors()==0 )
            {
               Gx_mode = cascadeTrn.GetMode();
               AfterTrn( ) ;
            }
         }
      }

      /// <summary>
      /// Goes through UpdateImpl, so an SDT in "UPD" mode saves directly and any other mode takes
      /// the path through a freshly loaded copy.
      /// </summary>
      public bool Update( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars27( bcseguridad_Sesion, 1) ;
         UpdateImpl( ) ;
         VarsToRow27( bcseguridad_Sesion) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// Tries an insert first. If it fails and the first message code is DuplicatePrimaryKey, the
      /// messages are cleared and UpdateImpl runs. Gx_mode is still "INS" at that point, so it
      /// takes the freshly loaded copy path. Any other insert error is returned unchanged.
      /// </summary>
      public bool InsertOrUpdate( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         IsConfirmed = 1;
         RowToVars27( bcseguridad_Sesion, 1) ;
         Gx_mode = "INS";
         Insert0S27( ) ;
         if ( AnyError == 1 )
         {
            if ( StringUtil.StrCmp(context.GX_msglist.getItemValue(1), "DuplicatePrimaryKey") == 0 )
            {
               AnyError = 0;
               context.GX_msglist.removeAllItems();
               UpdateImpl( ) ;
            }
         }
         else
         {
            AfterTrn( ) ;
         }
         VarsToRow27( bcseguridad_Sesion) ;
         context.GX_msglist = BackMsgLst;
         return (AnyError==0) ;
      }

      /// <summary>
      /// Runs the same decision table as SaveImpl, but only through the *_Check methods, then rolls
      /// back the data stores so nothing persists. Unlike SaveImpl, an existing row in "INS" mode
      /// is reported as DuplicatePrimaryKey here.
      /// </summary>
      public void Check( )
      {
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         AnyError = 0;
         context.GX_msglist.removeAllItems();
         RowToVars27( bcseguridad_Sesion, 0) ;
         nKeyPressed = 3;
         IsConfirmed = 0;
         GetKey0S27( ) ;
         if ( RcdFound27 == 1 )
         {
            if ( IsIns( ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else if ( StringUtil.StrCmp(A37SesionToken, Z37SesionToken) != 0 )
            {
               A37SesionToken = Z37SesionToken;
               GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else if ( IsDlt( ) )
            {
               delete_Check( ) ;
            }
            else
            {
               Gx_mode = "UPD";
               update_Check( ) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(A37SesionToken, Z37SesionToken) != 0 )
            {
               Gx_mode = "INS";
               insert_Check( ) ;
            }
            else
            {
               if ( IsUpd( ) )
               {
                  GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
                  AnyError = 1;
               }
               else
               {
                  Gx_mode = "INS";
                  insert_Check( ) ;
               }
            }
         }
         // Closes the cursors the check paths may have left open (1, 9, 10) before rolling back.
         pr_default.close(1);
         pr_default.close(9);
         pr_default.close(10);
         context.RollbackDataStores("seguridad.sesion_bc",pr_default);
         VarsToRow27( bcseguridad_Sesion) ;
         context.GX_msglist = BackMsgLst;
      }

      /// <summary>
      /// Collapses the error state to 0 or 1.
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
      /// Reads the mode from the SDT and overwrites Gx_mode with it.
      /// </summary>
      public string GetMode( )
      {
         Gx_mode = bcseguridad_Sesion.gxTpr_Mode;
         return Gx_mode ;
      }

      public void SetMode( string lMode )
      {
         Gx_mode = lMode;
         bcseguridad_Sesion.gxTpr_Mode = Gx_mode;
      }

      /// <summary>
      /// Binds a new SDT, defaulting an empty mode to "INS". With sdtToBc == 1 the current fields
      /// are written into the SDT; otherwise the SDT is read into the fields. Passing the
      /// already-bound object only defaults its mode.
      /// </summary>
      public void SetSDT( GeneXus.Utils.GxSilentTrnSdt sdt ,
                          short sdtToBc )
      {
         if ( sdt != bcseguridad_Sesion )
         {
            bcseguridad_Sesion = (SdtSesion)(sdt);
            if ( StringUtil.StrCmp(bcseguridad_Sesion.gxTpr_Mode, "") == 0 )
            {
               bcseguridad_Sesion.gxTpr_Mode = "INS";
            }
            if ( sdtToBc == 1 )
            {
               VarsToRow27( bcseguridad_Sesion) ;
            }
            else
            {
               RowToVars27( bcseguridad_Sesion, 1) ;
            }
         }
         else
         {
            if ( StringUtil.StrCmp(bcseguridad_Sesion.gxTpr_Mode, "") == 0 )
            {
               bcseguridad_Sesion.gxTpr_Mode = "INS";
            }
         }
      }

      public void ReloadFromSDT( )
      {
         RowToVars27( bcseguridad_Sesion, 1) ;
      }

      public void ForceCommitOnExit( )
      {
         mustCommit = true;
      }

      public SdtSesion Sesion_BC
      {
         get {
            return bcseguridad_Sesion ;
         }

      }

      /// <summary>
      /// Only creates objects and initializes. No request processing happens here.
      /// </summary>
      public override void webExecute( )
      {
         createObjects();
         initialize();
      }

      protected override void createObjects( )
      {
      }

      protected void Process( )
      {
      }

      /// <summary>
      /// Closes connections only when this instance built its own context (IsMain).
      /// </summary>
      public override void cleanup( )
      {
         base.flushBuffer();
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      /// <summary>
      /// Closes the cursors that may remain open after lookups and reads.
      /// </summary>
      protected void CloseOpenCursors( )
      {
         pr_default.close(1);
         pr_default.close(9);
         pr_default.close(10);
      }

      /// <summary>
      /// Resets every field and builds the result buffers. Each buffer is a one-element array that
      /// a cursor fills with the current row.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         PreviousTooltip = "";
         PreviousCaption = "";
         Gx_mode = "";
         endTrnMsgTxt = "";
         endTrnMsgCod = "";
         Z37SesionToken = "";
         A37SesionToken = "";
         Z149SesionKey = "";
         A149SesionKey = "";
         Z146SesionInicio = DateTime.MinValue;
         A146SesionInicio = DateTime.MinValue;
         Z147SesionFin = DateTime.MinValue;
         A147SesionFin = DateTime.MinValue;
         Z3Mb_Epr_cod = "";
         A3Mb_Epr_cod = "";
         BC000S6_A13RolId = new long[1] ;
         BC000S6_n13RolId = new bool[] {false} ;
         BC000S6_A37SesionToken = new string[] {""} ;
         BC000S6_A149SesionKey = new string[] {""} ;
         BC000S6_A146SesionInicio = new DateTime[] {DateTime.MinValue} ;
         BC000S6_A147SesionFin = new DateTime[] {DateTime.MinValue} ;
         BC000S6_n147SesionFin = new bool[] {false} ;
         BC000S6_A148SesionEstatus = new short[1] ;
         BC000S6_A15UsuarioId = new short[1] ;
         BC000S6_A3Mb_Epr_cod = new string[] {""} ;
         BC000S4_A13RolId = new long[1] ;
         BC000S4_n13RolId = new bool[] {false} ;
         BC000S5_A3Mb_Epr_cod = new string[] {""} ;
         BC000S7_A37SesionToken = new string[] {""} ;
         BC000S3_A37SesionToken = new string[] {""} ;
         BC000S3_A149SesionKey = new string[] {""} ;
         BC000S3_A146SesionInicio = new DateTime[] {DateTime.MinValue} ;
         BC000S3_A147SesionFin = new DateTime[] {DateTime.MinValue} ;
         BC000S3_n147SesionFin = new bool[] {false} ;
         BC000S3_A148SesionEstatus = new short[1] ;
         BC000S3_A15UsuarioId = new short[1] ;
         sMode27 = "";
         BC000S2_A37SesionToken = new string[] {""} ;
         BC000S2_A149SesionKey = new string[] {""} ;
         BC000S2_A146SesionInicio = new DateTime[] {DateTime.MinValue} ;
         BC000S2_A147SesionFin = new DateTime[] {DateTime.MinValue} ;
         BC000S2_n147SesionFin = new bool[] {false} ;
         BC000S2_A148SesionEstatus = new short[1] ;
         BC000S2_A15UsuarioId = new short[1] ;
         BC000S11_A13RolId = new long[1] ;
         BC000S11_n13RolId = new bool[] {false} ;
         BC000S12_A3Mb_Epr_cod = new string[] {""} ;
         BC000S13_A13RolId = new long[1] ;
         BC000S13_n13RolId = new bool[] {false} ;
         BC000S13_A37SesionToken = new string[] {""} ;
         BC000S13_A149SesionKey = new string[] {""} ;
         BC000S13_A146SesionInicio = new DateTime[] {DateTime.MinValue} ;
         BC000S13_A147SesionFin = new DateTime[] {DateTime.MinValue} ;
         BC000S13_n147SesionFin = new bool[] {false} ;
         BC000S13_A148SesionEstatus = new short[1] ;
         BC000S13_A15UsuarioId = new short[1] ;
         BC000S13_A3Mb_Epr_cod = new string[] {""} ;
         BackMsgLst = new GeneXus.Application.msglist();
         LclMsgLst = new GeneXus.Application.msglist();
         // The providers other than pr_default are built with no cursor definitions.
         pr_spmodelo = new GeneXus.Data.NTier.DataStoreProvider(context, new sesion_bc__spmodelo(),
            new Object[][] {
            }
         );
         pr_test = new GeneXus.Data.NTier.DataStoreProvider(context, new sesion_bc__test(),
            new Object[][] {
            }
         );
         pr_bovedafiscal = new GeneXus.Data.NTier.DataStoreProvider(context, new sesion_bc__bovedafiscal(),
            new Object[][] {
            }
         );
         pr_datastore3 = new GeneXus.Data.NTier.DataStoreProvider(context, new sesion_bc__datastore3(),
            new Object[][] {
            }
         );
         pr_datastore2 = new GeneXus.Data.NTier.DataStoreProvider(context, new sesion_bc__datastore2(),
            new Object[][] {
            }
         );
         pr_azurebovedaf = new GeneXus.Data.NTier.DataStoreProvider(context, new sesion_bc__azurebovedaf(),
            new Object[][] {
            }
         );
         pr_datosexternos = new GeneXus.Data.NTier.DataStoreProvider(context, new sesion_bc__datosexternos(),
            new Object[][] {
            }
         );
         // Entry i of this array lists the buffers for cursor i. 0 is the concurrency read, 1 the
         // key read, 2 and 3 the user and role lookups, 4 the full load and 5 the existence check.
         // 6 to 8 are insert, update and delete with no results, 9 and 10 are the delete-time
         // lookups, and 11 is the scan.
         this.pr_default = new GeneXus.Data.NTier.DataStoreProvider(context, new sesion_bc__default(),
            new Object[][] {
                new Object[] {
               BC000S2_A37SesionToken, BC000S2_A149SesionKey, BC000S2_A146SesionInicio, BC000S2_A147SesionFin, BC000S2_n147SesionFin, BC000S2_A148SesionEstatus, BC000S2_A15UsuarioId
               }
               , new Object[] {
               BC000S3_A37SesionToken, BC000S3_A149SesionKey, BC000S3_A146SesionInicio, BC000S3_A147SesionFin, BC000S3_n147SesionFin, BC000S3_A148SesionEstatus, BC000S3_A15UsuarioId
               }
               , new Object[] {
               BC000S4_A13RolId, BC000S4_n13RolId
               }
               , new Object[] {
               BC000S5_A3Mb_Epr_cod
               }
               , new Object[] {
               BC000S6_A13RolId, BC000S6_n13RolId, BC000S6_A37SesionToken, BC000S6_A149SesionKey, BC000S6_A146SesionInicio, BC000S6_A147SesionFin, BC000S6_n147SesionFin, BC000S6_A148SesionEstatus, BC000S6_A15UsuarioId, BC000S6_A3Mb_Epr_cod
               }
               , new Object[] {
               BC000S7_A37SesionToken
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               BC000S11_A13RolId, BC000S11_n13RolId
               }
               , new Object[] {
               BC000S12_A3Mb_Epr_cod
               }
               , new Object[] {
               BC000S13_A13RolId, BC000S13_n13RolId, BC000S13_A37SesionToken, BC000S13_A149SesionKey, BC000S13_A146SesionInicio, BC000S13_A147SesionFin, BC000S13_n147SesionFin, BC000S13_A148SesionEstatus, BC000S13_A15UsuarioId, BC000S13_A3Mb_Epr_cod
               }
            }
         );
         // Both hooks are empty here, but they run after the providers exist.
         INITTRN( ) ;
         standaloneNotModal( ) ;
      }

      /// <summary>
      /// Explicit implementation of the interface's context property, backed by the base class
      /// context.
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
      /// Set to 1 by the public write methods and by a clean CONFIRM_0S0; the check paths reset it
      /// to 0.
      /// </summary>
      private short IsConfirmed ;
      private short IsModified ;
      /// <summary>
      /// 0 means no error so far; every validation and write step sets it to 1 on failure.
      /// </summary>
      private short AnyError ;
      private short nKeyPressed ;
      private short GX_JID ;
      private short Z148SesionEstatus ;
      private short A148SesionEstatus ;
      private short Z15UsuarioId ;
      private short A15UsuarioId ;
      /// <summary>
      /// 1 when the last lookup found the token, otherwise 0.
      /// </summary>
      private short RcdFound27 ;
      private short nIsDirty_27 ;
      /// <summary>
      /// Set by EndLevel0S27 on success and consumed by AfterTrn.
      /// </summary>
      private int trnEnded ;
      private long Z13RolId ;
      private long A13RolId ;
      private string scmdbuf ;
      private string PreviousTooltip ;
      private string PreviousCaption ;
      /// <summary>
      /// Current operation mode: "INS", "UPD", "DLT" or "DSP", or empty before the first load.
      /// </summary>
      private string Gx_mode ;
      private string endTrnMsgTxt ;
      private string endTrnMsgCod ;
      /// <summary>
      /// Z fields hold the values as last read or snapshotted; A fields hold the values being
      /// edited.
      /// </summary>
      private string Z37SesionToken ;
      private string A37SesionToken ;
      private string Z149SesionKey ;
      private string A149SesionKey ;
      private string Z3Mb_Epr_cod ;
      private string A3Mb_Epr_cod ;
      private string sMode27 ;
      private DateTime Z146SesionInicio ;
      private DateTime A146SesionInicio ;
      private DateTime Z147SesionFin ;
      private DateTime A147SesionFin ;
      /// <summary>
      /// Null flags: true means the column is stored as null and the A value is not used.
      /// </summary>
      private bool n13RolId ;
      private bool n147SesionFin ;
      private bool mustCommit ;
      /// <summary>
      /// The SDT exchanged with callers; every public method reads from it and writes back to it.
      /// </summary>
      private SdtSesion bcseguridad_Sesion ;
      private GeneXus.Data.IGxDataStore dsSPModelo ;
      private GeneXus.Data.IGxDataStore dsTEST ;
      private GeneXus.Data.IGxDataStore dsBovedaFiscal ;
      private GeneXus.Data.IGxDataStore dsDataStore3 ;
      private GeneXus.Data.IGxDataStore dsDataStore2 ;
      private GeneXus.Data.IGxDataStore dsAzureBovedaF ;
      private GeneXus.Data.IGxDataStore dsDatosExternos ;
      private GeneXus.Data.IGxDataStore dsDefault ;
      private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
      /// <summary>
      /// Result buffers that pr_default fills in place. The BC000Sn prefix names the cursor that
      /// fills each one.
      /// </summary>
      private long[] BC000S6_A13RolId ;
      private bool[] BC000S6_n13RolId ;
      private string[] BC000S6_A37SesionToken ;
      private string[] BC000S6_A149SesionKey ;
      private DateTime[] BC000S6_A146SesionInicio ;
      private DateTime[] BC000S6_A147SesionFin ;
      private bool[] BC000S6_n147SesionFin ;
      private short[] BC000S6_A148SesionEstatus ;
      private short[] BC000S6_A15UsuarioId ;
      private string[] BC000S6_A3Mb_Epr_cod ;
      private long[] BC000S4_A13RolId ;
      private bool[] BC000S4_n13RolId ;
      private string[] BC000S5_A3Mb_Epr_cod ;
      private string[] BC000S7_A37SesionToken ;
      private string[] BC000S3_A37SesionToken ;
      private string[] BC000S3_A149SesionKey ;
      private DateTime[] BC000S3_A146SesionInicio ;
      private DateTime[] BC000S3_A147SesionFin ;
      private bool[] BC000S3_n147SesionFin ;
      private short[] BC000S3_A148SesionEstatus ;
      private short[] BC000S3_A15UsuarioId ;
      private string[] BC000S2_A37SesionToken ;
      private string[] BC000S2_A149SesionKey ;
      private DateTime[] BC000S2_A146SesionInicio ;
      private DateTime[] BC000S2_A147SesionFin ;
      private bool[] BC000S2_n147SesionFin ;
      private short[] BC000S2_A148SesionEstatus ;
      private short[] BC000S2_A15UsuarioId ;
      private long[] BC000S11_A13RolId ;
      private bool[] BC000S11_n13RolId ;
      private string[] BC000S12_A3Mb_Epr_cod ;
      private long[] BC000S13_A13RolId ;
      private bool[] BC000S13_n13RolId ;
      private string[] BC000S13_A37SesionToken ;
      private string[] BC000S13_A149SesionKey ;
      private DateTime[] BC000S13_A146SesionInicio ;
      private DateTime[] BC000S13_A147SesionFin ;
      private bool[] BC000S13_n147SesionFin ;
      private short[] BC000S13_A148SesionEstatus ;
      private short[] BC000S13_A15UsuarioId ;
      private string[] BC000S13_A3Mb_Epr_cod ;
      /// <summary>
      /// Holds the caller's message list while LclMsgLst is swapped into the context.
      /// </summary>
      private GeneXus.Application.msglist BackMsgLst ;
      private GeneXus.Application.msglist LclMsgLst ;
      private IDataStoreProvider pr_spmodelo ;
      private IDataStoreProvider pr_test ;
      private IDataStoreProvider pr_bovedafiscal ;
      private IDataStoreProvider pr_datastore3 ;
      private IDataStoreProvider pr_datastore2 ;
      private IDataStoreProvider pr_azurebovedaf ;
      private IDataStoreProvider pr_datosexternos ;
   }

}
