using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// SDT of the UsuarioContacto business component. It lives in GeneXus.Programs, so both
   /// spellings the callers use (GeneXus.Programs.SdtUsuarioContacto, and SdtUsuarioContacto inside
   /// GeneXus.Programs.seguridad) name this one class. Setting a value marks it dirty for Update.
   /// </summary>
   public class SdtUsuarioContacto : GxSilentTrnSdt
   {
      public SdtUsuarioContacto( IGxContext context ) : base(context)
      {
      }

      /// <summary>
      /// The handler reads this SDT when it is created, so values set before the first call are
      /// kept; an empty mode becomes INS.
      /// </summary>
      public override IGxSilentTrn getTransaction( )
      {
         if ( trn == null )
         {
            seguridad.usuariocontacto_bc obj = new seguridad.usuariocontacto_bc(context);
            obj.initialize();
            obj.SetSDT(this, 0);
            SetTransaction(obj);
         }
         return trn ;
      }

      public void Load( short AV1444UsuarioContactoId )
      {
         getTransaction().LoadKey(new Object[] {AV1444UsuarioContactoId});
      }

      /// <summary>
      /// Copies the values set on sdt into this SDT; the key stays.
      /// </summary>
      public void UpdateDirties( SdtUsuarioContacto sdt )
      {
         if ( sdt.IsDirty("Usuarioid") ) gxTpr_Usuarioid = sdt.gxTpr_Usuarioid;
         if ( sdt.IsDirty("Telefonocelular") ) gxTpr_Telefonocelular = sdt.gxTpr_Telefonocelular;
         if ( sdt.IsDirty("Telefonooficina") ) gxTpr_Telefonooficina = sdt.gxTpr_Telefonooficina;
         if ( sdt.IsDirty("Extension") ) gxTpr_Extension = sdt.gxTpr_Extension;
         if ( sdt.IsDirty("Nombrejefeinmediato") ) gxTpr_Nombrejefeinmediato = sdt.gxTpr_Nombrejefeinmediato;
      }

      public short gxTpr_Usuariocontactoid
      {
         get { return gxTv_SdtUsuarioContacto_Usuariocontactoid ; }
         set { gxTv_SdtUsuarioContacto_Usuariocontactoid = value; SetDirty("Usuariocontactoid"); }
      }

      public short gxTpr_Usuarioid
      {
         get { return gxTv_SdtUsuarioContacto_Usuarioid ; }
         set { gxTv_SdtUsuarioContacto_Usuarioid = value; SetDirty("Usuarioid"); }
      }

      public long gxTpr_Telefonocelular
      {
         get { return gxTv_SdtUsuarioContacto_Telefonocelular ; }
         set { gxTv_SdtUsuarioContacto_Telefonocelular = value; SetDirty("Telefonocelular"); }
      }

      public long gxTpr_Telefonooficina
      {
         get { return gxTv_SdtUsuarioContacto_Telefonooficina ; }
         set { gxTv_SdtUsuarioContacto_Telefonooficina = value; SetDirty("Telefonooficina"); }
      }

      public short gxTpr_Extension
      {
         get { return gxTv_SdtUsuarioContacto_Extension ; }
         set { gxTv_SdtUsuarioContacto_Extension = value; SetDirty("Extension"); }
      }

      public string gxTpr_Nombrejefeinmediato
      {
         get { return gxTv_SdtUsuarioContacto_Nombrejefeinmediato ; }
         set { gxTv_SdtUsuarioContacto_Nombrejefeinmediato = value; SetDirty("Nombrejefeinmediato"); }
      }

      public string gxTpr_Mode { get; set; } = "";
      public short gxTpr_Usuariocontactoid_Z { get; set; }
      public short gxTpr_Usuarioid_Z { get; set; }
      public long gxTpr_Telefonocelular_Z { get; set; }
      public long gxTpr_Telefonooficina_Z { get; set; }
      public short gxTpr_Extension_Z { get; set; }
      public string gxTpr_Nombrejefeinmediato_Z { get; set; } = "";

      private short gxTv_SdtUsuarioContacto_Usuariocontactoid ;
      private short gxTv_SdtUsuarioContacto_Usuarioid ;
      private long gxTv_SdtUsuarioContacto_Telefonocelular ;
      private long gxTv_SdtUsuarioContacto_Telefonooficina ;
      private short gxTv_SdtUsuarioContacto_Extension ;
      private string gxTv_SdtUsuarioContacto_Nombrejefeinmediato = "" ;
   }

}
