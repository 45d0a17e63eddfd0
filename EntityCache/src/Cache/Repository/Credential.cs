 /*
  * Value type that pairs a user name with a password; assignment copies both fields.
  */
 namespace EntityCache.Cache.Repository
 {
     public struct Credential
     {
         public string Username;
         public string Password;
     }
 }
