using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.seguridad {
   /// <summary>
   /// SDT of the UsuarioPerfil business component. Setting a value marks it dirty for Update.
   /// </summary>
   public class SdtUsuarioPerfil : GxSilentTrnSdt
   {
      public SdtUsuarioPerfil( IGxContext context ) : base(context)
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
            usuarioperfil_bc obj = new usuarioperfil_bc(context);
            obj.initialize();
            obj.SetSDT(this, 0);
            SetTransaction(obj);
         }
         return trn ;
      }

      public void Load( short AV16UsuarioPerfilId )
      {
         getTransaction().LoadKey(new Object[] {AV16UsuarioPerfilId});
      }

      /// <summary>
      /// Copies the values set on sdt into this SDT; the key stays.
      /// </summary>
      public void UpdateDirties( SdtUsuarioPerfil sdt )
      {
         if ( sdt.IsDirty("Usuarioid") ) gxTpr_Usuarioid = sdt.gxTpr_Usuarioid;
         if ( sdt.IsDirty("Perfilid") ) gxTpr_Perfilid = sdt.gxTpr_Perfilid;
      }

      public short gxTpr_Usuarioperfilid
      {
         get { return gxTv_SdtUsuarioPerfil_Usuarioperfilid ; }
         set { gxTv_SdtUsuarioPerfil_Usuarioperfilid = value; SetDirty("Usuarioperfilid"); }
      }

      public short gxTpr_Usuarioid
      {
         get { return gxTv_SdtUsuarioPerfil_Usuarioid ; }
         set { gxTv_SdtUsuarioPerfil_Usuarioid = value; SetDirty("Usuarioid"); }
      }

      public short gxTpr_Perfilid
      {
         get { return gxTv_SdtUsuarioPerfil_Perfilid ; }
         set { gxTv_SdtUsuarioPerfil_Perfilid = value; SetDirty("Perfilid"); }
      }

      public string gxTpr_Mode { get; set; } = "";
      public short gxTpr_Usuarioperfilid_Z { get; set; }
      public short gxTpr_Usuarioid_Z { get; set; }
      public short gxTpr_Perfilid_Z { get; set; }

      private short gxTv_SdtUsuarioPerfil_Usuarioperfilid ;
      private short gxTv_SdtUsuarioPerfil_Usuarioid ;
      private short gxTv_SdtUsuarioPerfil_Perfilid ;
   }

}
