/*
 * Holds one audit entry in memory: user name, action, date and time, component, source IP, event
 * and module ids, Mb_epr_cod and Mode, each behind a property whose setter stores the value and
 * then calls SetDirty with a fixed member name. All work with the store goes through the single
 * handler that getTransaction builds and keeps in trn. There is no Load or merge method here, and
 * no _Z members.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.seguridad {
   /// <summary>
   /// The Auditoria business component as a structured type: one audit row, saved through the
   /// auditoria_bc handler made with the SDT. Every setter marks its member dirty.
   /// </summary>
   public class SdtAuditoria : GeneXus.Utils.GxSilentTrnSdt
   {
      /// <summary>
      /// The fields are assigned directly, not through the properties, so nothing is marked dirty
      /// after construction. Strings start as empty text, so the getters return "" rather than
      /// null. The id, event, module and date members keep their defaults of 0 and
      /// DateTime.MinValue.
      /// </summary>
      public SdtAuditoria( IGxContext context ) : base(context)
      {
         gxTv_SdtAuditoria_Username = "";
         gxTv_SdtAuditoria_Accion = "";
         gxTv_SdtAuditoria_Objetocomponente = "";
         gxTv_SdtAuditoria_Iporigen = "";
         gxTv_SdtAuditoria_Mb_epr_cod = "";
         gxTv_SdtAuditoria_Mode = "";
      }

      /// <summary>
      /// The handler is made on first use and reads this SDT (SetSDT with 0), so the values set
      /// before are kept; an empty mode becomes INS.
      /// </summary>
      public override IGxSilentTrn getTransaction( )
      {
         // Only the first call builds the handler. Later calls return the same instance from trn,
         // so its state carries across every call made on this SDT.
         if ( trn == null )
         {
            auditoria_bc obj ;
            obj = new auditoria_bc(context);
            // The order is initialize, then SetTransaction, which fills trn, then SetSDT to bind
            // this object. The return below relies on SetTransaction having set trn.
            obj.initialize();
            SetTransaction(obj);
            obj.SetSDT(this, 0);
         }
         return trn ;
      }

      public short gxTpr_Auditoriaid
      {
         get { return gxTv_SdtAuditoria_Auditoriaid ; }
         // The string passed to SetDirty, not the property name, is what the dirty tracking
         // records, so changing it changes which member counts as set.
         set { gxTv_SdtAuditoria_Auditoriaid = value; SetDirty("Auditoriaid"); }
      }

      public string gxTpr_Username
      {
         get { return gxTv_SdtAuditoria_Username ; }
         set { gxTv_SdtAuditoria_Username = value; SetDirty("Username"); }
      }

      public string gxTpr_Accion
      {
         get { return gxTv_SdtAuditoria_Accion ; }
         set { gxTv_SdtAuditoria_Accion = value; SetDirty("Accion"); }
      }

      public DateTime gxTpr_Auditoriafechahora
      {
         get { return gxTv_SdtAuditoria_Auditoriafechahora ; }
         set { gxTv_SdtAuditoria_Auditoriafechahora = value; SetDirty("Auditoriafechahora"); }
      }

      public string gxTpr_Objetocomponente
      {
         get { return gxTv_SdtAuditoria_Objetocomponente ; }
         set { gxTv_SdtAuditoria_Objetocomponente = value; SetDirty("Objetocomponente"); }
      }

      public string gxTpr_Iporigen
      {
         get { return gxTv_SdtAuditoria_Iporigen ; }
         set { gxTv_SdtAuditoria_Iporigen = value; SetDirty("Iporigen"); }
      }

      public short gxTpr_Idevento
      {
         get { return gxTv_SdtAuditoria_Idevento ; }
         set { gxTv_SdtAuditoria_Idevento = value; SetDirty("Idevento"); }
      }

      public short gxTpr_Moduloid
      {
         get { return gxTv_SdtAuditoria_Moduloid ; }
         set { gxTv_SdtAuditoria_Moduloid = value; SetDirty("Moduloid"); }
      }

      public string gxTpr_Mb_epr_cod
      {
         get { return gxTv_SdtAuditoria_Mb_epr_cod ; }
         set { gxTv_SdtAuditoria_Mb_epr_cod = value; SetDirty("Mb_epr_cod"); }
      }

      public string gxTpr_Mode
      {
         get { return gxTv_SdtAuditoria_Mode ; }
         // Unlike SdtSesion, the Mode setter here also calls SetDirty.
         set { gxTv_SdtAuditoria_Mode = value; SetDirty("Mode"); }
      }

      /// <summary>
      /// Backing fields. Writing them directly, as the constructor does, bypasses SetDirty and
      /// leaves no record of the change.
      /// </summary>
      private short gxTv_SdtAuditoria_Auditoriaid ;
      private string gxTv_SdtAuditoria_Username ;
      private string gxTv_SdtAuditoria_Accion ;
      private DateTime gxTv_SdtAuditoria_Auditoriafechahora ;
      private string gxTv_SdtAuditoria_Objetocomponente ;
      private string gxTv_SdtAuditoria_Iporigen ;
      private short gxTv_SdtAuditoria_Idevento ;
      private short gxTv_SdtAuditoria_Moduloid ;
      private string gxTv_SdtAuditoria_Mb_epr_cod ;
      private string gxTv_SdtAuditoria_Mode ;
   }

}
