using Microsoft.Data.SqlClient;
using Microsoft.SqlServer.Management.Sdk.Sfc;
using Microsoft.SqlServer.Management.XEvent;

namespace XEvent_Console
{
    /// <summary>
    /// Console entry point that exports the system_health session definition as a template file.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Args are ignored. The server, session name and output path are fixed in code: "server=."
        /// is the local default instance, reached with the current Windows login.
        /// </summary>
        static void Main(string[] args)
        {
            // Create a connection to your SQL Server instance
            var sqlCon = new SqlConnection(@"server=.;integrated Security=sspi");

            // Wrap it with a server connection object
            var sqlStoreCon = new SqlStoreConnection(sqlCon);

            // The XEventStore 
            var xeStore = new XEStore(sqlStoreCon);
            
            // Get the System Health session
            var session = xeStore.Sessions["system_health"];
            
            // Save it to template
            XEStore.SaveSessionToTemplate(session,@"c:\temp\system_health.xml", true);
        }
    }
}
