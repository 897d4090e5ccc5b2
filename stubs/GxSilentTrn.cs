// Stands in for the application's runtime library: the base of the generated SDTs and of the
// business components' SDTs.
using System;
using System.Collections.Generic;
using GeneXus.Application;

namespace GeneXus.Utils
{
   public interface IGxSilentTrn
   {
      IGxContext context { get; set; }
      void Save( );
      bool Update( );
      void LoadKey( Object[] obj );
      int Errors( );
      msglist GetMessages( );
      string GetMode( );
      void SetMode( string lMode );
   }

   public class GxContentInfo
   {
   }

   /// <summary>Base of the generated types: the context and the names of the members set since creation.</summary>
   public class GxUserType
   {
      public GxUserType( )
      {
      }

      public GxUserType( IGxContext context )
      {
         this.context = context;
      }

      protected IGxContext context ;
      HashSet<string> dirties = new HashSet<string>();

      public void SetDirty( string name )
      {
         dirties.Add(name.ToLowerInvariant());
      }

      public bool IsDirty( string name )
      {
         return dirties.Contains(name.ToLowerInvariant());
      }
   }

   /// <summary>SDT of a business component: its calls go to the handler getTransaction gives.</summary>
   public class GxSilentTrnSdt : GxUserType
   {
      public GxSilentTrnSdt( IGxContext context ) : base(context)
      {
      }

      protected IGxSilentTrn trn ;

      public virtual IGxSilentTrn getTransaction( )
      {
         return trn ;
      }

      public void SetTransaction( IGxSilentTrn trn )
      {
         this.trn = trn;
      }

      public void Save( )
      {
         getTransaction().Save();
      }


      public bool Update( )
      {
         return getTransaction().Update() ;
      }


      public void Delete( )
      {
         getTransaction().SetMode("DLT");
         getTransaction().Save();
      }


      public bool Success( )
      {
         return getTransaction().Errors() == 0 ;
      }


      public msglist GetMessages( )
      {
         return getTransaction().GetMessages() ;
      }
   }
}
