/*
 * Drives one request of the Usuario maintenance page: UserMainFullajax prepares the context,
 * UserMain turns the posted values into the A-prefixed attributes and picks an action, and Draw
 * renders the outcome. State lives in fields shared by all steps: Gx_mode (INS, UPD or DLT),
 * Z15UsuarioId for the key the page last showed, and RcdFound15 for whether that key exists.
 * AnyError, once set, blocks every later write step, and pr_default holds the cursor slots and
 * their result arrays. Every write runs check, then write, then EndLevel0F15 to commit or roll
 * back, and AfterTrn then picks the mode for the next page.
 */
using System;
using System.Globalization;
using System.Web;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs.seguridad {
   /// <summary>
   /// The rest of the Usuario form: reading the posted fields, the buttons, the transaction
   /// over usuario__default and the HTML. A form posts its fields (named by the Internalname
   /// values), the hidden vMODE and Z15UsuarioId, and the pressed button in _EventName.
   /// </summary>
   public partial class usuario
   {
      /// <summary>
      /// Each Internalname is both the HTML field name DrawControls writes and the key UserMain
      /// passes to GetPar, so a rename here changes both ends together.
      /// </summary>
      protected void initialize_properties( )
      {
         edtUsuarioId_Internalname = "USUARIOID";
         edtMb_Epr_cod_Internalname = "MB_EPR_COD";
         edtUsuarioNombre_Internalname = "USUARIONOMBRE";
         edtUsuarioApellidoPat_Internalname = "USUARIOAPELLIDOPAT";
         edtUsuarioApellidoMat_Internalname = "USUARIOAPELLIDOMAT";
         edtUsuarioUsername_Internalname = "USUARIOUSERNAME";
         edtUsuarioPassword_Internalname = "USUARIOPASSWORD";
         edtUsuarioKey_Internalname = "USUARIOKEY";
         edtUsuarioFecha_Internalname = "USUARIOFECHA";
         edtUsuarioFecUltMod_Internalname = "USUARIOFECULTMOD";
         edtUltimoIntento_Internalname = "ULTIMOINTENTO";
         edtUsuarioFallidos_Internalname = "USUARIOFALLIDOS";
         edtEstatusUsuarioId_Internalname = "ESTATUSUSUARIOID";
         edtEstatusUsuarioNombre_Internalname = "ESTATUSUSUARIONOMBRE";
         edtRolId_Internalname = "ROLID";
         bttBtn_enter_Internalname = "BTN_ENTER";
         bttBtn_cancel_Internalname = "BTN_CANCEL";
         bttBtn_delete_Internalname = "BTN_DELETE";
         imgBtn_first_Internalname = "BTN_FIRST";
         imgBtn_previous_Internalname = "BTN_PREVIOUS";
         imgBtn_next_Internalname = "BTN_NEXT";
         imgBtn_last_Internalname = "BTN_LAST";
         edtUsuarioId_Enabled = 1;
         edtUsuarioNombre_Enabled = 1;
         edtUsuarioApellidoPat_Enabled = 1;
         edtUsuarioApellidoMat_Enabled = 1;
         edtUsuarioUsername_Enabled = 1;
         edtUsuarioPassword_Enabled = 1;
         edtUsuarioKey_Enabled = 1;
         edtUsuarioFecha_Enabled = 1;
         edtUsuarioFecUltMod_Enabled = 1;
         edtUltimoIntento_Enabled = 1;
         edtUsuarioFallidos_Enabled = 1;
         edtEstatusUsuarioId_Enabled = 1;
         edtRolId_Enabled = 1;
         bttBtn_enter_Visible = 1;
         bttBtn_cancel_Visible = 1;
         bttBtn_delete_Visible = 1;
         imgBtn_first_Visible = 1;
         imgBtn_previous_Visible = 1;
         imgBtn_next_Visible = 1;
         imgBtn_last_Visible = 1;
         // The plain caption; set_caption adds the mode in parentheses.
         Form.Caption = context.GetMessage( "Usuario", "");
      }

      protected void init_web_controls( )
      {
      }

      /// <summary>
      /// GET starts an empty insert. A POST reads the fields; a changed key (or no button, or
      /// "GET") loads that user, as the key's validation does; otherwise the button runs.
      /// </summary>
      protected void UserMain( )
      {
         // The mode defaults to insert on every request; only a posted vMODE of exactly UPD
         // switches it, so a missing or altered hidden field means insert.
         Gx_mode = "INS";
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") != 0 )
         {
            return  ;
         }
         /* Read saved values. */
         Z15UsuarioId = (short)(NumberUtil.Val( GetPar( "Z15UsuarioId"), "."));
         if ( StringUtil.StrCmp(GetPar( "vMODE"), "UPD") == 0 )
         {
            Gx_mode = "UPD";
         }
         /* Read variables values. */
         A15UsuarioId = (short)(NumberUtil.Val( GetPar( edtUsuarioId_Internalname), "."));
         A82UsuarioNombre = GetPar( edtUsuarioNombre_Internalname);
         A83UsuarioApellidoPat = GetPar( edtUsuarioApellidoPat_Internalname);
         A84UsuarioApellidoMat = GetPar( edtUsuarioApellidoMat_Internalname);
         // The maternal surname is never null after a post, even when the field is blank.
         n84UsuarioApellidoMat = false;
         A85UsuarioUsername = GetPar( edtUsuarioUsername_Internalname);
         A86UsuarioPassword = GetPar( edtUsuarioPassword_Internalname);
         A87UsuarioKey = GetPar( edtUsuarioKey_Internalname);
         A90UsuarioFecha = CToT( GetPar( edtUsuarioFecha_Internalname));
         A91UsuarioFecUltMod = CToT( GetPar( edtUsuarioFecUltMod_Internalname));
         A157UltimoIntento = CToT( GetPar( edtUltimoIntento_Internalname));
         // A blank or unreadable date-time comes back from CToT as DateTime.MinValue, which marks
         // the column null.
         n157UltimoIntento = (DateTime.MinValue==A157UltimoIntento);
         A89UsuarioFallidos = (short)(NumberUtil.Val( GetPar( edtUsuarioFallidos_Internalname), "."));
         A5EstatusUsuarioId = (short)(NumberUtil.Val( GetPar( edtEstatusUsuarioId_Internalname), "."));
         // A status or role id of 0 marks the column null, which CheckExtendedTable0F15 accepts as
         // no reference.
         n5EstatusUsuarioId = (0==A5EstatusUsuarioId);
         A13RolId = (long)(NumberUtil.Val( GetPar( edtRolId_Internalname), "."));
         n13RolId = (0==A13RolId);
         /* Read Transaction buttons. */
         sEvt = GetPar( "_EventName");
         context.wbHandled = 1;
         // A changed key wins over the button: if the page showed user 5 and the post carries 7
         // with ENTER, user 7 is loaded and nothing is saved. An empty event name or GET also just
         // loads the posted key.
         if ( ( A15UsuarioId != Z15UsuarioId ) || String.IsNullOrEmpty(sEvt) || ( StringUtil.StrCmp(sEvt, "GET") == 0 ) )
         {
            Valid_Usuarioid( ) ;
         }
         else if ( StringUtil.StrCmp(sEvt, "ENTER") == 0 )
         {
            btn_enter( ) ;
         }
         else if ( StringUtil.StrCmp(sEvt, "DELETE") == 0 )
         {
            btn_delete( ) ;
         }
         else if ( StringUtil.StrCmp(sEvt, "FIRST") == 0 )
         {
            btn_first( ) ;
         }
         else if ( StringUtil.StrCmp(sEvt, "PREVIOUS") == 0 )
         {
            btn_previous( ) ;
         }
         else if ( StringUtil.StrCmp(sEvt, "NEXT") == 0 )
         {
            btn_next( ) ;
         }
         else if ( StringUtil.StrCmp(sEvt, "LAST") == 0 )
         {
            btn_last( ) ;
         }
         else
         {
            /* Cancel: back to an empty insert. */
            InitAll0F15( ) ;
            // Any event name not matched above, not only CANCEL, ends here with an empty form in
            // insert mode.
            Gx_mode = "INS";
         }
      }

      /// <summary>
      /// The environment and transaction are prepared before the post is read, and Draw comes last
      /// so the page shows the state and messages the action left behind.
      /// </summary>
      public void UserMainFullajax( )
      {
         INITENV( ) ;
         INITTRN( ) ;
         UserMain( ) ;
         Draw( ) ;
      }

      public void Refresh( )
      {
      }

      /// <summary>
      /// Loads the user of the key: UPD with its fields, or INS with an empty form when there
      /// is none (the key is generated, so a missing one is not kept).
      /// </summary>
      public void Valid_Usuarioid( )
      {
         // Sets the mode from whether the key exists, then loads the row or clears the non-key
         // fields.
         getEqualNoModal( ) ;
         // Key 0 with no row is a fresh insert, not an error. A nonzero missing key, say 42, adds
         // the not-found message, sets AnyError and resets the key to 0, leaving an empty insert
         // form.
         if ( ( RcdFound15 == 0 ) && ! ( (0==A15UsuarioId) ) )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_keynfound", ""), "PrimaryKeyNotFound", 1, "USUARIOID");
            AnyError = 1;
            A15UsuarioId = 0;
         }
         // The shown key becomes the saved key, so the next post with the same key runs its button
         // instead of reloading.
         Z15UsuarioId = A15UsuarioId;
         dynload_actions( ) ;
         /*  Sending validation outputs */
         AssignAttri("", false, "A15UsuarioId", StringUtil.LTrimStr( (decimal)(A15UsuarioId), 4, 0));
         AssignAttri("", false, "A82UsuarioNombre", A82UsuarioNombre);
         AssignAttri("", false, "A83UsuarioApellidoPat", A83UsuarioApellidoPat);
         AssignAttri("", false, "A84UsuarioApellidoMat", A84UsuarioApellidoMat);
         AssignAttri("", false, "A85UsuarioUsername", A85UsuarioUsername);
         AssignAttri("", false, "A86UsuarioPassword", A86UsuarioPassword);
         AssignAttri("", false, "A87UsuarioKey", A87UsuarioKey);
         AssignAttri("", false, "A90UsuarioFecha", TToC( A90UsuarioFecha, "yyyy-MM-dd"));
         AssignAttri("", false, "A91UsuarioFecUltMod", TToC( A91UsuarioFecUltMod, "yyyy-MM-dd"));
         AssignAttri("", false, "A157UltimoIntento", TToC( A157UltimoIntento, "yyyy-MM-ddTHH:mm"));
         AssignAttri("", false, "A89UsuarioFallidos", StringUtil.LTrimStr( (decimal)(A89UsuarioFallidos), 4, 0));
         AssignAttri("", false, "A5EstatusUsuarioId", StringUtil.LTrimStr( (decimal)(A5EstatusUsuarioId), 4, 0));
         AssignAttri("", false, "A13RolId", StringUtil.LTrimStr( (decimal)(A13RolId), 15, 0));
         AssignAttri("", false, "A78EstatusUsuarioNombre", A78EstatusUsuarioNombre);
         AssignAttri("", false, "A3Mb_Epr_cod", StringUtil.RTrim( A3Mb_Epr_cod));
         AssignAttri("", false, "Gx_mode", Gx_mode);
      }

      /// <summary>
      /// This validator and the next three only call dynload_actions, which is empty, so they send
      /// nothing back.
      /// </summary>
      public void Valid_Usuariousername( )
      {
         dynload_actions( ) ;
         /*  Sending validation outputs */
      }

      public void Valid_Usuariofecha( )
      {
         dynload_actions( ) ;
         /*  Sending validation outputs */
      }

      public void Valid_Usuariofecultmod( )
      {
         dynload_actions( ) ;
         /*  Sending validation outputs */
      }

      public void Valid_Ultimointento( )
      {
         dynload_actions( ) ;
         /*  Sending validation outputs */
      }

      protected void dynload_actions( )
      {
         /* End function dynload_actions */
      }

      /// <summary>
      /// The form embeds no components, so a dynamic call has nothing to run.
      /// </summary>
      protected void dyncall( string MetaData )
      {
      }

      /// <summary>
      /// Answers the status name of an id: ["name", messages].
      /// </summary>
      protected void gxLoad_7( short A5EstatusUsuarioId )
      {
         /* Using cursor T000F7 */
         pr_default.execute(5, new Object[] {n5EstatusUsuarioId, A5EstatusUsuarioId});
         // Status 101 means no row: id 0 may find none, while any other id adds a foreign-key
         // error. The null flag is bound before the value, so a status marked null is passed as
         // null.
         if ( (pr_default.getStatus(5) == 101) )
         {
            if ( ! ( (0==A5EstatusUsuarioId) ) )
            {
               GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Estatus Usuario", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "ESTATUSUSUARIOID");
               AnyError = 1;
            }
         }
         A78EstatusUsuarioNombre = T000F7_A78EstatusUsuarioNombre[0];
         pr_default.close(5);
         // JavaScriptStringEncode with true adds the surrounding quotes, so a status named Activo
         // is written quoted, followed by a comma, the message list JSON and the closing bracket.
         AddString( "[" + HttpUtility.JavaScriptStringEncode( A78EstatusUsuarioNombre, true) + "," + GX_msglist.ToJSonString(false) + "]") ;
      }

      /// <summary>
      /// Answers the company code of a role: ["code", messages].
      /// </summary>
      protected void gxLoad_8( long A13RolId )
      {
         /* Using cursor T000F8 */
         pr_default.execute(6, new Object[] {n13RolId, A13RolId});
         if ( (pr_default.getStatus(6) == 101) )
         {
            if ( ! ( (0==A13RolId) ) )
            {
               GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Rol", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "ROLID");
               AnyError = 1;
            }
         }
         A3Mb_Epr_cod = T000F8_A3Mb_Epr_cod[0];
         pr_default.close(6);
         // The company code is right-trimmed before encoding, so trailing spaces do not reach the
         // client.
         AddString( "[" + HttpUtility.JavaScriptStringEncode( StringUtil.RTrim( A3Mb_Epr_cod), true) + "," + GX_msglist.ToJSonString(false) + "]") ;
      }

      protected void btn_enter( )
      {
         nKeyPressed = 1;
         // GetKey0F15 only checks that the key exists and leaves the posted values in place, so
         // those posted values are what get written.
         GetKey0F15( ) ;
         // In insert mode the posted id plays no part: Insert0F15 replaces it with the key the
         // database generates.
         if ( IsIns( ) )
         {
            /* Insert record */
            Insert0F15( ) ;
         }
         else if ( RcdFound15 == 1 )
         {
            /* Update record */
            Update0F15( ) ;
         }
         else
         {
            // The page is in update mode but the row is gone: it was removed after the page was
            // shown.
            GX_msglist.addItem(context.GetMessage( "GXM_recdeleted", ""), 1, "");
            AnyError = 1;
         }
         // Runs after failures too; with trnEnded still 0 it only clears the pending message.
         AfterTrn( ) ;
      }

      protected void btn_delete( )
      {
         GetKey0F15( ) ;
         // Deleting needs update mode and a row that still exists; a page in insert mode, or one
         // whose user was removed meanwhile, gets an error instead.
         if ( IsIns( ) || ( RcdFound15 == 0 ) )
         {
            GX_msglist.addItem(context.GetMessage( "GXM_getbeforeupd", ""), "CandidateKeyNotFound", 1, "USUARIOID");
            AnyError = 1;
         }
         else
         {
            delete( ) ;
         }
         AfterTrn( ) ;
      }

      protected void btn_first( )
      {
         /* Using cursor T000F21 */
         pr_default.execute(19);
         // Takes the first id that cursor 19 returns; on an empty table the key is left as posted,
         // and Valid_Usuarioid then loads whatever that key finds.
         if ( (pr_default.getStatus(19) != 101) )
         {
            A15UsuarioId = T000F21_A15UsuarioId[0];
         }
         pr_default.close(19);
         Valid_Usuarioid( ) ;
      }

      protected void btn_last( )
      {
         /* Using cursor T000F21 */
         pr_default.execute(19);
         // Walks every row of cursor 19 and keeps the last id, so the cost grows with the table;
         // an empty table leaves the key unchanged.
         while ( (pr_default.getStatus(19) != 101) )
         {
            A15UsuarioId = T000F21_A15UsuarioId[0];
            pr_default.readNext(19);
         }
         pr_default.close(19);
         Valid_Usuarioid( ) ;
      }

      protected void btn_next( )
      {
         /* Using cursor T000F10 */
         pr_default.execute(8, new Object[] {A15UsuarioId});
         // When no row follows the current key, an informational message at level 0 is added and
         // the key stays, so Valid_Usuarioid reloads the same user.
         if ( (pr_default.getStatus(8) == 101) )
         {
            GX_msglist.addItem(context.GetMessage( "No hay más registros", ""), 0, "");
         }
         else
         {
            A15UsuarioId = T000F10_A15UsuarioId[0];
         }
         pr_default.close(8);
         Valid_Usuarioid( ) ;
      }

      protected void btn_previous( )
      {
         /* Using cursor T000F11 */
         pr_default.execute(9, new Object[] {A15UsuarioId});
         // As in btn_next, with no earlier row the current user is simply reloaded.
         if ( (pr_default.getStatus(9) == 101) )
         {
            GX_msglist.addItem(context.GetMessage( "No hay registros anteriores", ""), 0, "");
         }
         else
         {
            A15UsuarioId = T000F11_A15UsuarioId[0];
         }
         pr_default.close(9);
         Valid_Usuarioid( ) ;
      }

      /// <summary>
      /// After a successful insert the new row stays on the form in UPD mode; after a delete
      /// the form is empty again.
      /// </summary>
      protected void AfterTrn( )
      {
         // trnEnded is set only by EndLevel0F15 on the commit path, so nothing below runs after a
         // failed write.
         if ( trnEnded == 1 )
         {
            if ( ! ( String.IsNullOrEmpty(StringUtil.RTrim( endTrnMsgTxt)) ) )
            {
               GX_msglist.addItem(endTrnMsgTxt, endTrnMsgCod, 0, "", true);
            }
            trnEnded = 0;
            if ( IsIns( ) )
            {
               // Example: an insert that generated id 12 leaves A15UsuarioId and Z15UsuarioId both
               // at 12 in UPD mode. The next ENTER then updates user 12 instead of being taken as
               // a key change.
               Z15UsuarioId = A15UsuarioId;
               Gx_mode = "UPD";
            }
            else if ( IsDlt( ) )
            {
               InitAll0F15( ) ;
               Gx_mode = "INS";
            }
         }
         // Cleared on every call, so a success text from this write is not shown again by a later
         // AfterTrn call.
         endTrnMsgTxt = "";
      }

      /// <summary>
      /// The joined row: the user, its status name and its role's company code.
      /// </summary>
      protected void Load0F15( )
      {
         /* Using cursor T000F6 */
         pr_default.execute(4, new Object[] {A15UsuarioId});
         // Only a found row sets RcdFound15 here; on a miss the fields and the flag keep their
         // earlier values.
         if ( (pr_default.getStatus(4) != 101) )
         {
            RcdFound15 = 1;
            A82UsuarioNombre = T000F6_A82UsuarioNombre[0];
            A83UsuarioApellidoPat = T000F6_A83UsuarioApellidoPat[0];
            A84UsuarioApellidoMat = T000F6_A84UsuarioApellidoMat[0];
            n84UsuarioApellidoMat = T000F6_n84UsuarioApellidoMat[0];
            A85UsuarioUsername = T000F6_A85UsuarioUsername[0];
            A86UsuarioPassword = T000F6_A86UsuarioPassword[0];
            A87UsuarioKey = T000F6_A87UsuarioKey[0];
            A90UsuarioFecha = T000F6_A90UsuarioFecha[0];
            A91UsuarioFecUltMod = T000F6_A91UsuarioFecUltMod[0];
            A157UltimoIntento = T000F6_A157UltimoIntento[0];
            n157UltimoIntento = T000F6_n157UltimoIntento[0];
            A89UsuarioFallidos = T000F6_A89UsuarioFallidos[0];
            A78EstatusUsuarioNombre = T000F6_A78EstatusUsuarioNombre[0];
            A5EstatusUsuarioId = T000F6_A5EstatusUsuarioId[0];
            n5EstatusUsuarioId = T000F6_n5EstatusUsuarioId[0];
            A13RolId = T000F6_A13RolId[0];
            n13RolId = T000F6_n13RolId[0];
            A3Mb_Epr_cod = T000F6_A3Mb_Epr_cod[0];
         }
         pr_default.close(4);
      }

      /// <summary>
      /// Foreign keys: a status or role id of 0 means none; any other id must exist.
      /// </summary>
      protected void CheckExtendedTable0F15( )
      {
         nIsDirty_15 = 0;
         /* Using cursor T000F4 */
         pr_default.execute(2, new Object[] {n5EstatusUsuarioId, A5EstatusUsuarioId});
         if ( (pr_default.getStatus(2) == 101) )
         {
            if ( ! ( (0==A5EstatusUsuarioId) ) )
            {
               GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Estatus Usuario", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "ESTATUSUSUARIOID");
               AnyError = 1;
               // Focus moves to the offending field; if both references fail, the role field,
               // checked last, keeps the focus.
               GX_FocusControl = edtEstatusUsuarioId_Internalname;
            }
         }
         A78EstatusUsuarioNombre = T000F4_A78EstatusUsuarioNombre[0];
         pr_default.close(2);
         /* Using cursor T000F5 */
         pr_default.execute(3, new Object[] {n13RolId, A13RolId});
         if ( (pr_default.getStatus(3) == 101) )
         {
            if ( ! ( (0==A13RolId) ) )
            {
               GX_msglist.addItem(StringUtil.Format( context.GetMessage( "GXSPC_ForeignKeyNotFound", ""), context.GetMessage( "Rol", ""), "", "", "", "", "", "", "", ""), "ForeignKeyNotFound", 1, "ROLID");
               AnyError = 1;
               GX_FocusControl = edtRolId_Internalname;
            }
         }
         A3Mb_Epr_cod = T000F5_A3Mb_Epr_cod[0];
         pr_default.close(3);
      }

      /// <summary>
      /// Insert0F15 and Update0F15 call this after EndLevel0F15, whatever the outcome.
      /// </summary>
      protected void CloseExtendedTableCursors0F15( )
      {
         pr_default.close(2);
         pr_default.close(3);
      }

      protected void GetKey0F15( )
      {
         /* Using cursor T000F9 */
         pr_default.execute(7, new Object[] {A15UsuarioId});
         // Only RcdFound15 changes; the attributes are not touched.
         if ( (pr_default.getStatus(7) != 101) )
         {
            RcdFound15 = 1;
         }
         else
         {
            RcdFound15 = 0;
         }
         pr_default.close(7);
      }

      protected void getByPrimaryKey( )
      {
         /* Using cursor T000F3 */
         pr_default.execute(1, new Object[] {A15UsuarioId});
         if ( (pr_default.getStatus(1) != 101) )
         {
            Load0F15( ) ;
         }
         else
         {
            // A missing key clears the non-key fields, so the form does not keep the previous
            // user's values.
            RcdFound15 = 0;
            InitializeNonKey0F15( ) ;
         }
         pr_default.close(1);
      }

      protected void getEqualNoModal( )
      {
         // The existence check must come first: it decides INS or UPD before getByPrimaryKey loads
         // or clears the fields.
         GetKey0F15( ) ;
         if ( RcdFound15 == 0 )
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
      /// Status 103: the row is locked; 101: it was deleted since it was read.
      /// </summary>
      protected void CheckOptimisticConcurrency0F15( )
      {
         if ( ! IsIns( ) )
         {
            /* Using cursor T000F2 */
            pr_default.execute(0, new Object[] {A15UsuarioId});
            // Cursor 0 is not closed here; EndLevel0F15 closes it after the commit or rollback, in
            // every mode but insert.
            if ( (pr_default.getStatus(0) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"Usuario"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else if ( (pr_default.getStatus(0) == 101) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_waschg", new   object[]  {"Usuario"}), "RecordWasChanged", 1, "");
               AnyError = 1;
            }
         }
      }

      protected void Insert0F15( )
      {
         // Inserts check foreign keys only, since there is no existing row for the concurrency
         // check.
         CheckExtendedTable0F15( ) ;
         if ( AnyError == 0 )
         {
            /* Using cursor T000F12 */
            pr_default.execute(10, new Object[] {A82UsuarioNombre, A83UsuarioApellidoPat, n84UsuarioApellidoMat, A84UsuarioApellidoMat, A85UsuarioUsername, A86UsuarioPassword, A87UsuarioKey, A90UsuarioFecha, A91UsuarioFecUltMod, n157UltimoIntento, A157UltimoIntento, A89UsuarioFallidos, n5EstatusUsuarioId, A5EstatusUsuarioId, n13RolId, A13RolId});
            // The generated key is read back from the insert cursor and replaces the posted id.
            A15UsuarioId = T000F12_A15UsuarioId[0];
            pr_default.close(10);
            // Marks the Usuario table as changed for the data store's cache.
            dsDefault.SmartCacheProvider.SetUpdated("Usuario");
            // Status 1 reports a duplicate key.
            if ( (pr_default.getStatus(10) == 1) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_noupdate", ""), "DuplicatePrimaryKey", 1, "");
               AnyError = 1;
            }
            else
            {
               endTrnMsgTxt = context.GetMessage( "GXM_sucadded", "");
               endTrnMsgCod = "SuccessfullyAdded";
            }
         }
         // Runs whatever happened above, committing only when AnyError is still 0.
         EndLevel0F15( ) ;
         CloseExtendedTableCursors0F15( ) ;
      }

      protected void Update0F15( )
      {
         CheckExtendedTable0F15( ) ;
         if ( AnyError == 0 )
         {
            // The row is checked for locks and deletion only after the foreign keys pass, and the
            // UPDATE runs only after both checks pass.
            CheckOptimisticConcurrency0F15( ) ;
         }
         if ( AnyError == 0 )
         {
            /* Using cursor T000F13 */
            pr_default.execute(11, new Object[] {A82UsuarioNombre, A83UsuarioApellidoPat, n84UsuarioApellidoMat, A84UsuarioApellidoMat, A85UsuarioUsername, A86UsuarioPassword, A87UsuarioKey, A90UsuarioFecha, A91UsuarioFecUltMod, n157UltimoIntento, A157UltimoIntento, A89UsuarioFallidos, n5EstatusUsuarioId, A5EstatusUsuarioId, n13RolId, A13RolId, A15UsuarioId});
            pr_default.close(11);
            dsDefault.SmartCacheProvider.SetUpdated("Usuario");
            // Status 103: another transaction holds the row lock.
            if ( (pr_default.getStatus(11) == 103) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_lock", new   object[]  {"Usuario"}), "RecordIsLocked", 1, "");
               AnyError = 1;
            }
            else
            {
               endTrnMsgTxt = context.GetMessage( "GXM_sucupdated", "");
               endTrnMsgCod = "SuccessfullyUpdated";
            }
         }
         EndLevel0F15( ) ;
         CloseExtendedTableCursors0F15( ) ;
      }

      protected void delete( )
      {
         // The mode is switched to DLT so that the concurrency check and EndLevel0F15 treat this
         // as no insert, and AfterTrn clears the form. On error the saved mode comes back, so the
         // page stays in UPD.
         sMode15 = Gx_mode;
         Gx_mode = "DLT";
         CheckOptimisticConcurrency0F15( ) ;
         if ( AnyError == 0 )
         {
            OnDeleteControls0F15( ) ;
         }
         if ( AnyError == 0 )
         {
            /* No cascading delete specified. */
            /* Using cursor T000F14 */
            pr_default.execute(12, new Object[] {A15UsuarioId});
            pr_default.close(12);
            dsDefault.SmartCacheProvider.SetUpdated("Usuario");
            endTrnMsgTxt = context.GetMessage( "GXM_sucdeleted", "");
            endTrnMsgCod = "SuccessfullyDeleted";
         }
         EndLevel0F15( ) ;
         if ( AnyError != 0 )
         {
            Gx_mode = sMode15;
         }
      }

      /// <summary>
      /// A user still referenced by a row of UsuarioContacto, CodigoConfirmacion, Sesion or
      /// UsuarioPerfil (cursors T000F17 to T000F20) cannot be deleted.
      /// </summary>
      protected void OnDeleteControls0F15( )
      {
         // Labels are in the same order as cursors 15 to 18 and are looked up with i-15: i = 17
         // gives index 2, Sesion. Every table is checked, so a user referenced from two of them
         // gets two messages.
         string[] referencing = new string[] {"Usuario Contacto", "Codigo Confirmacion", "Sesion", "Usuario Perfil"};
         for ( int i = 15 ; i <= 18 ; i++ )
         {
            /* Using cursors T000F17 to T000F20 */
            pr_default.execute(i, new Object[] {A15UsuarioId});
            if ( (pr_default.getStatus(i) != 101) )
            {
               GX_msglist.addItem(StringUtil.Format( context.GetMessage( "No se puede eliminar: existen registros de '%1' que lo referencian.", ""), context.GetMessage( referencing[i-15], ""), "", "", "", "", "", "", "", ""), "CannotDeleteReferencedRecord", 1, "");
               AnyError = 1;
            }
            pr_default.close(i);
         }
      }

      /// <summary>
      /// The web form ends its own transaction: commit when all went well, else roll back.
      /// </summary>
      protected void EndLevel0F15( )
      {
         // Cursor 0 is only opened by CheckOptimisticConcurrency0F15, which insert mode skips.
         if ( ! IsIns( ) )
         {
            pr_default.close(0);
         }
         if ( AnyError == 0 )
         {
            trnEnded = 1;
            context.CommitDataStores("seguridad.usuario",pr_default);
         }
         else
         {
            context.RollbackDataStores("seguridad.usuario",pr_default);
         }
         // IsModified is reset whether the work was committed or rolled back.
         IsModified = 0;
      }

      protected void InitializeNonKey0F15( )
      {
         A3Mb_Epr_cod = "";
         A82UsuarioNombre = "";
         A83UsuarioApellidoPat = "";
         A84UsuarioApellidoMat = "";
         n84UsuarioApellidoMat = false;
         A85UsuarioUsername = "";
         A86UsuarioPassword = "";
         A87UsuarioKey = "";
         // The date starts from i90UsuarioFecha; the other dates start at DateTime.MinValue, which
         // TToC shows as a blank field.
         A90UsuarioFecha = i90UsuarioFecha;
         A91UsuarioFecUltMod = DateTime.MinValue;
         A157UltimoIntento = DateTime.MinValue;
         // The nullable columns start as null, except the maternal surname, which starts as an
         // empty non-null string.
         n157UltimoIntento = true;
         A89UsuarioFallidos = 0;
         A5EstatusUsuarioId = 0;
         n5EstatusUsuarioId = true;
         A78EstatusUsuarioNombre = "";
         A13RolId = 0;
         n13RolId = true;
      }

      protected void InitAll0F15( )
      {
         // The saved key is zeroed too, so a following post with key 0 matches it and its button
         // runs.
         A15UsuarioId = 0;
         Z15UsuarioId = 0;
         InitializeNonKey0F15( ) ;
      }

      protected bool IsIns( )
      {
         return (StringUtil.StrCmp(Gx_mode, "INS")==0)  ;
      }

      protected bool IsDlt( )
      {
         return (StringUtil.StrCmp(Gx_mode, "DLT")==0)  ;
      }

      protected void disable_std_buttons( )
      {
         // Delete is disabled in insert mode, matching the check in btn_delete.
         bttBtn_delete_Enabled = (IsIns( ) ? 0 : 1);
         imgBtn_delete2_Enabled = bttBtn_delete_Enabled;
      }

      /// <summary>
      /// The status name and the company code are read from other tables: shown, not typed.
      /// </summary>
      protected void enableDisable( )
      {
         // Load0F15 and CheckExtendedTable0F15 refill these two from the database.
         edtMb_Epr_cod_Enabled = 0;
         edtEstatusUsuarioNombre_Enabled = 0;
      }

      protected void set_caption( )
      {
         // Only INS is tested, so both UPD and DLT show the caption with Modificar.
         Form.Caption = context.GetMessage( "Usuario", "") + " (" + context.GetMessage( (IsIns( ) ? "Insertar" : "Modificar"), "") + ")";
      }

      protected void RenderHtmlHeaders( )
      {
         GxWebStd.gx_html_headers( context, Form);
      }

      /// <summary>
      /// The form: the messages, a labelled field for each attribute, then the buttons.
      /// </summary>
      protected void DrawControls( )
      {
         RenderHtmlHeaders( ) ;
         // The caption is HTML-encoded; the form has no action attribute, so it posts back to the
         // same address.
         context.WriteHtmlText( "<h1>"+HttpUtility.HtmlEncode( Form.Caption)+"</h1><form method=\"post\">") ;
         GxWebStd.gx_msg_list( context);
         GxWebStd.gx_single_line_edit( context, context.GetMessage( "Usuario Id", ""), edtUsuarioId_Internalname, StringUtil.LTrimStr( (decimal)(A15UsuarioId), 4, 0), "text", edtUsuarioId_Enabled);
         GxWebStd.gx_single_line_edit( context, context.GetMessage( "Mb_Epr_cod", ""), edtMb_Epr_cod_Internalname, StringUtil.RTrim( A3Mb_Epr_cod), "text", edtMb_Epr_cod_Enabled);
         GxWebStd.gx_single_line_edit( context, context.GetMessage( "Nombre", ""), edtUsuarioNombre_Internalname, A82UsuarioNombre, "text", edtUsuarioNombre_Enabled);
         GxWebStd.gx_single_line_edit( context, context.GetMessage( "Apellido Paterno", ""), edtUsuarioApellidoPat_Internalname, A83UsuarioApellidoPat, "text", edtUsuarioApellidoPat_Enabled);
         GxWebStd.gx_single_line_edit( context, context.GetMessage( "Apellido Materno", ""), edtUsuarioApellidoMat_Internalname, A84UsuarioApellidoMat, "text", edtUsuarioApellidoMat_Enabled);
         GxWebStd.gx_single_line_edit( context, context.GetMessage( "Username", ""), edtUsuarioUsername_Internalname, A85UsuarioUsername, "text", edtUsuarioUsername_Enabled);
         GxWebStd.gx_single_line_edit( context, context.GetMessage( "Password", ""), edtUsuarioPassword_Internalname, A86UsuarioPassword, "password", edtUsuarioPassword_Enabled);
         GxWebStd.gx_single_line_edit( context, context.GetMessage( "Key", ""), edtUsuarioKey_Internalname, A87UsuarioKey, "text", edtUsuarioKey_Enabled);
         // Dates use the HTML date value format yyyy-MM-dd, and the last attempt uses the
         // datetime-local format yyyy-MM-ddTHH:mm; TToC produces both.
         GxWebStd.gx_single_line_edit( context, context.GetMessage( "Fecha", ""), edtUsuarioFecha_Internalname, TToC( A90UsuarioFecha, "yyyy-MM-dd"), "date", edtUsuarioFecha_Enabled);
         GxWebStd.gx_single_line_edit( context, context.GetMessage( "Fecha Ult Mod", ""), edtUsuarioFecUltMod_Internalname, TToC( A91UsuarioFecUltMod, "yyyy-MM-dd"), "date", edtUsuarioFecUltMod_Enabled);
         GxWebStd.gx_single_line_edit( context, context.GetMessage( "Ultimo Intento", ""), edtUltimoIntento_Internalname, TToC( A157UltimoIntento, "yyyy-MM-ddTHH:mm"), "datetime-local", edtUltimoIntento_Enabled);
         GxWebStd.gx_single_line_edit( context, context.GetMessage( "Fallidos", ""), edtUsuarioFallidos_Internalname, StringUtil.LTrimStr( (decimal)(A89UsuarioFallidos), 4, 0), "text", edtUsuarioFallidos_Enabled);
         GxWebStd.gx_single_line_edit( context, context.GetMessage( "Estatus Usuario Id", ""), edtEstatusUsuarioId_Internalname, StringUtil.LTrimStr( (decimal)(A5EstatusUsuarioId), 4, 0), "text", edtEstatusUsuarioId_Enabled);
         GxWebStd.gx_single_line_edit( context, context.GetMessage( "Estatus Usuario", ""), edtEstatusUsuarioNombre_Internalname, A78EstatusUsuarioNombre, "text", edtEstatusUsuarioNombre_Enabled);
         GxWebStd.gx_single_line_edit( context, context.GetMessage( "Rol Id", ""), edtRolId_Internalname, StringUtil.LTrimStr( (decimal)(A13RolId), 15, 0), "text", edtRolId_Enabled);
         // The second argument of each button matches one of the names UserMain compares with
         // _EventName.
         GxWebStd.gx_button_ctrl( context, bttBtn_enter_Internalname, "ENTER", context.GetMessage( "Confirmar", ""), bttBtn_enter_Visible, 1);
         GxWebStd.gx_button_ctrl( context, bttBtn_cancel_Internalname, "CANCEL", context.GetMessage( "Cancelar", ""), bttBtn_cancel_Visible, 1);
         GxWebStd.gx_button_ctrl( context, bttBtn_delete_Internalname, "DELETE", context.GetMessage( "Eliminar", ""), bttBtn_delete_Visible, bttBtn_delete_Enabled);
         GxWebStd.gx_button_ctrl( context, imgBtn_first_Internalname, "FIRST", context.GetMessage( "Primero", ""), imgBtn_first_Visible, 1);
         GxWebStd.gx_button_ctrl( context, imgBtn_previous_Internalname, "PREVIOUS", context.GetMessage( "Anterior", ""), imgBtn_previous_Visible, 1);
         GxWebStd.gx_button_ctrl( context, imgBtn_next_Internalname, "NEXT", context.GetMessage( "Siguiente", ""), imgBtn_next_Visible, 1);
         GxWebStd.gx_button_ctrl( context, imgBtn_last_Internalname, "LAST", context.GetMessage( "Último", ""), imgBtn_last_Visible, 1);
      }

      protected void RenderHtmlCloseForm0F15( )
      {
         // The mode and the shown key travel as hidden fields inside the form, and they are the
         // first values UserMain reads on the next post.
         GxWebStd.gx_hidden_field( context, "vMODE", StringUtil.RTrim( Gx_mode));
         GxWebStd.gx_hidden_field( context, "Z15UsuarioId", StringUtil.LTrimStr( (decimal)(Z15UsuarioId), 4, 0));
         context.WriteHtmlText( "</form></body></html>") ;
      }

      /// <summary>
      /// Dates travel as yyyy-MM-dd, date-times as yyyy-MM-ddTHH:mm; empty is DateTime.MinValue.
      /// </summary>
      private string TToC( DateTime value, string format )
      {
         // MinValue becomes an empty string, and CToT fails to parse that blank and returns
         // MinValue, so an empty field survives a round trip.
         return (DateTime.MinValue==value) ? "" : value.ToString(format, CultureInfo.InvariantCulture);
      }

      private DateTime CToT( string value )
      {
         DateTime result;
         // Parsing uses the invariant culture, and any failure, including a blank or null value,
         // yields DateTime.MinValue instead of an exception.
         return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out result) ? result : DateTime.MinValue;
      }
   }

}
