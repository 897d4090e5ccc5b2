/*
 * Carries the name, legal name, contact, contact e-mail and date of a company group as plain
 * auto-properties with no dirty tracking. The constructor gives the four strings empty text.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.seguridad {
   /// <summary>
   /// The company group acgrupoempresarial returns for one Mb_Epr_cod.
   /// </summary>
   public class SdtSDTGrupoEmpresarial_SDTGrupoEmpresarialItem : GxUserType
   {
      public SdtSDTGrupoEmpresarial_SDTGrupoEmpresarialItem( IGxContext context ) : base(context)
      {
         gxTpr_Grupoempresarialnombre = "";
         gxTpr_Grupoempresarialrazonsocial = "";
         gxTpr_Grupoempresarialcontacto = "";
         gxTpr_Grupoempresarialcorreocontacto = "";
      }

      public string gxTpr_Grupoempresarialnombre { get; set; }
      public string gxTpr_Grupoempresarialrazonsocial { get; set; }
      public string gxTpr_Grupoempresarialcontacto { get; set; }
      public string gxTpr_Grupoempresarialcorreocontacto { get; set; }
      /// <summary>
      /// The constructor does not set this, so it reads DateTime.MinValue until assigned.
      /// </summary>
      public DateTime gxTpr_Grupoempresarialfecha { get; set; }
   }

}
