/*
 * Holds one Sesion row: Mb_Epr_cod, user id, key, start time, end time with a null flag, status
 * and token, plus a _Z copy of each and a Mode string. Load and every other store call go through
 * the handler that getTransaction creates once. UpdateDirties merges another SdtSesion into this
 * one, driven by the names its setters pass to SetDirty. Mode and the _Z members are set without
 * SetDirty, so they are never merged. The null flag travels only together with a dirty SesionFin.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.seguridad {
   /// <summary>
   /// Business-component SDT of one Sesion row; its calls go to a sesion_bc created on first use.
   /// </summary>
   public class SdtSesion : GxSilentTrnSdt
   {
      /// <summary>
      /// Fields are written directly, so no member starts dirty. Strings start empty, and the
      /// numbers and dates keep 0 and DateTime.MinValue.
      /// </summary>
      public SdtSesion( IGxContext context ) : base(context)
      {
         gxTv_SdtSesion_Mode = "";
         gxTv_SdtSesion_Mb_epr_cod = "";
         gxTv_SdtSesion_Sesionkey = "";
         gxTv_SdtSesion_Sesiontoken = "";
         gxTv_SdtSesion_Mb_epr_cod_Z = "";
         gxTv_SdtSesion_Sesionkey_Z = "";
         gxTv_SdtSesion_Sesiontoken_Z = "";
      }

      /// <summary>
      /// The handler reads this SDT (SetSDT with 0), so values set before the first call and their
      /// dirty marks are kept; an empty mode becomes INS.
      /// </summary>
      public override IGxSilentTrn getTransaction( )
      {
         // Built only once. Load and all later calls reuse the handler held in trn.
         if ( trn == null )
         {
            sesion_bc obj = new sesion_bc(context);
            obj.initialize();
            SetTransaction(obj);
            obj.SetSDT(this, 0);
         }
         return trn ;
      }

      public void Load( string AV37SesionToken )
      {
         // The token is the single key value. Because getTransaction runs first, calling Load on a
         // fresh SDT also creates the handler.
         getTransaction().LoadKey(new Object[] {AV37SesionToken});
      }

      /// <summary>
      /// Copies into this SDT the members set in sdt.
      /// </summary>
      public void UpdateDirties( SdtSesion sdt )
      {
         // Each test uses the exact string that the matching setter passes to SetDirty, such as
         // Mb_Epr_cod with a capital E. If that string changes on either side, the member silently
         // stops being copied. Copying through this object's setters marks the copied members
         // dirty here as well.
         if ( sdt.IsDirty("Mb_Epr_cod") )
         {
            gxTpr_Mb_epr_cod = sdt.gxTpr_Mb_epr_cod;
         }
         if ( sdt.IsDirty("UsuarioId") )
         {
            gxTpr_Usuarioid = sdt.gxTpr_Usuarioid;
         }
         if ( sdt.IsDirty("SesionKey") )
         {
            gxTpr_Sesionkey = sdt.gxTpr_Sesionkey;
         }
         if ( sdt.IsDirty("SesionInicio") )
         {
            gxTpr_Sesioninicio = sdt.gxTpr_Sesioninicio;
         }
         if ( sdt.IsDirty("SesionFin") )
         {
            // Order matters here: the setter clears the null flag, and the next line restores the
            // source's flag. If sdt has Sesionfin_N = 1, the flag goes from 1 to 0 and back to 1;
            // swapping the two lines would leave it at 0.
            gxTpr_Sesionfin = sdt.gxTpr_Sesionfin;
            gxTpr_Sesionfin_N = sdt.gxTpr_Sesionfin_N;
         }
         if ( sdt.IsDirty("SesionEstatus") )
         {
            gxTpr_Sesionestatus = sdt.gxTpr_Sesionestatus;
         }
         if ( sdt.IsDirty("SesionToken") )
         {
            gxTpr_Sesiontoken = sdt.gxTpr_Sesiontoken;
         }
      }

      public string gxTpr_Mode
      {
         get { return gxTv_SdtSesion_Mode ; }
         // Mode is the only main member whose setter does not call SetDirty, so UpdateDirties has
         // no test for it.
         set { gxTv_SdtSesion_Mode = value; }
      }

      public string gxTpr_Mb_epr_cod
      {
         get { return gxTv_SdtSesion_Mb_epr_cod ; }
         set { gxTv_SdtSesion_Mb_epr_cod = value; SetDirty("Mb_Epr_cod"); }
      }

      public short gxTpr_Usuarioid
      {
         get { return gxTv_SdtSesion_Usuarioid ; }
         set { gxTv_SdtSesion_Usuarioid = value; SetDirty("UsuarioId"); }
      }

      public string gxTpr_Sesionkey
      {
         get { return gxTv_SdtSesion_Sesionkey ; }
         set { gxTv_SdtSesion_Sesionkey = value; SetDirty("SesionKey"); }
      }

      public DateTime gxTpr_Sesioninicio
      {
         get { return gxTv_SdtSesion_Sesioninicio ; }
         set { gxTv_SdtSesion_Sesioninicio = value; SetDirty("SesionInicio"); }
      }

      /// <summary>
      /// Setting an end time clears its null flag.
      /// </summary>
      public DateTime gxTpr_Sesionfin
      {
         get { return gxTv_SdtSesion_Sesionfin ; }
         // Assigning a time always resets the flag to 0. To mark the end time as null again, set
         // gxTpr_Sesionfin_N after this setter has run.
         set { gxTv_SdtSesion_Sesionfin_N = 0; gxTv_SdtSesion_Sesionfin = value; SetDirty("SesionFin"); }
      }

      public short gxTpr_Sesionfin_N
      {
         get { return gxTv_SdtSesion_Sesionfin_N ; }
         set { gxTv_SdtSesion_Sesionfin_N = value; }
      }

      public short gxTpr_Sesionestatus
      {
         get { return gxTv_SdtSesion_Sesionestatus ; }
         set { gxTv_SdtSesion_Sesionestatus = value; SetDirty("SesionEstatus"); }
      }

      public string gxTpr_Sesiontoken
      {
         get { return gxTv_SdtSesion_Sesiontoken ; }
         set { gxTv_SdtSesion_Sesiontoken = value; SetDirty("SesionToken"); }
      }

      /// <summary>
      /// The _Z setters store plain values without SetDirty, so IsDirty never reports them.
      /// </summary>
      public string gxTpr_Mb_epr_cod_Z
      {
         get { return gxTv_SdtSesion_Mb_epr_cod_Z ; }
         set { gxTv_SdtSesion_Mb_epr_cod_Z = value; }
      }

      public short gxTpr_Usuarioid_Z
      {
         get { return gxTv_SdtSesion_Usuarioid_Z ; }
         set { gxTv_SdtSesion_Usuarioid_Z = value; }
      }

      public string gxTpr_Sesionkey_Z
      {
         get { return gxTv_SdtSesion_Sesionkey_Z ; }
         set { gxTv_SdtSesion_Sesionkey_Z = value; }
      }

      public DateTime gxTpr_Sesioninicio_Z
      {
         get { return gxTv_SdtSesion_Sesioninicio_Z ; }
         set { gxTv_SdtSesion_Sesioninicio_Z = value; }
      }

      public DateTime gxTpr_Sesionfin_Z
      {
         get { return gxTv_SdtSesion_Sesionfin_Z ; }
         set { gxTv_SdtSesion_Sesionfin_Z = value; }
      }

      public short gxTpr_Sesionestatus_Z
      {
         get { return gxTv_SdtSesion_Sesionestatus_Z ; }
         set { gxTv_SdtSesion_Sesionestatus_Z = value; }
      }

      public string gxTpr_Sesiontoken_Z
      {
         get { return gxTv_SdtSesion_Sesiontoken_Z ; }
         set { gxTv_SdtSesion_Sesiontoken_Z = value; }
      }

      private short gxTv_SdtSesion_Usuarioid ;
      private short gxTv_SdtSesion_Sesionestatus ;
      private short gxTv_SdtSesion_Sesionfin_N ;
      private short gxTv_SdtSesion_Usuarioid_Z ;
      private short gxTv_SdtSesion_Sesionestatus_Z ;
      private string gxTv_SdtSesion_Mode ;
      private string gxTv_SdtSesion_Mb_epr_cod ;
      private string gxTv_SdtSesion_Sesionkey ;
      private string gxTv_SdtSesion_Sesiontoken ;
      private string gxTv_SdtSesion_Mb_epr_cod_Z ;
      private string gxTv_SdtSesion_Sesionkey_Z ;
      private string gxTv_SdtSesion_Sesiontoken_Z ;
      private DateTime gxTv_SdtSesion_Sesioninicio ;
      private DateTime gxTv_SdtSesion_Sesionfin ;
      private DateTime gxTv_SdtSesion_Sesioninicio_Z ;
      private DateTime gxTv_SdtSesion_Sesionfin_Z ;
   }

}
