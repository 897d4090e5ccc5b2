using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.seguridad {
   /// <summary>
   /// SDT of the Rol business component. Its callers only insert a new role and read back the
   /// RolId the database generated.
   /// </summary>
   public class SdtRol : GxSilentTrnSdt
   {
      public SdtRol( IGxContext context ) : base(context)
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
            rol_bc obj = new rol_bc(context);
            obj.initialize();
            obj.SetSDT(this, 0);
            SetTransaction(obj);
         }
         return trn ;
      }

      public long gxTpr_Rolid
      {
         get { return gxTv_SdtRol_Rolid ; }
         set { gxTv_SdtRol_Rolid = value; SetDirty("Rolid"); }
      }

      public string gxTpr_Mb_epr_cod
      {
         get { return gxTv_SdtRol_Mb_epr_cod ; }
         set { gxTv_SdtRol_Mb_epr_cod = value; SetDirty("Mb_epr_cod"); }
      }

      public string gxTpr_Rolnombre
      {
         get { return gxTv_SdtRol_Rolnombre ; }
         set { gxTv_SdtRol_Rolnombre = value; SetDirty("Rolnombre"); }
      }

      public string gxTpr_Roldescripcion
      {
         get { return gxTv_SdtRol_Roldescripcion ; }
         set { gxTv_SdtRol_Roldescripcion = value; SetDirty("Roldescripcion"); }
      }

      public DateTime gxTpr_Rolfecha
      {
         get { return gxTv_SdtRol_Rolfecha ; }
         set { gxTv_SdtRol_Rolfecha = value; SetDirty("Rolfecha"); }
      }

      public string gxTpr_Mode { get; set; } = "";

      private long gxTv_SdtRol_Rolid ;
      private string gxTv_SdtRol_Mb_epr_cod = "" ;
      private string gxTv_SdtRol_Rolnombre = "" ;
      private string gxTv_SdtRol_Roldescripcion = "" ;
      private DateTime gxTv_SdtRol_Rolfecha = DateTime.MinValue ;
   }

}
