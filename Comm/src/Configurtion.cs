/*
 * Exposes three appSettings entries as static read-only properties; each read asks
 * ConfigurationManager again and yields null when its key is absent.
 */
using System.Configuration;
namespace Comm
{
   public  class Configurtion
    {
       public static string DALPath
       {
           get { return ConfigurationManager.AppSettings["DAL"]; }
       }
       public static string WordPath
       {
           get {
               return ConfigurationManager.AppSettings["WordPath"];
           }
       }
       public static string HtmlPath
       {
           get {
               return ConfigurationManager.AppSettings["HtmlPath"];
           }
       }
    }
}
