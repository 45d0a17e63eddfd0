using System;
using System.Threading;
using System.Threading.Tasks;
using IXRIVAN.DAL;
using IXRIVAN.Info;
using PacketParser;
using PacketParser.Entities;

namespace IXRIVAN.Activities
{
   partial class MainActivity
      {
      /// <summary>
      /// Greets the signed-in user in the toolbar status for a few seconds, then shows the hub
      /// login state there. A cancelled token leaves the label as it is.
      /// </summary>
      private async Task ShowWelcomeLableAsync ( CancellationToken token )
         {
         PerfMonitor monitor = new PerfMonitor ( "ShowWelcomeLableAsync" );
         try
            {
            RunOnUiThread ( ( ) =>
               {
               if ( status != null )
                  status.Text = $"{UserInfo.Username} خوش آمدید";
               } );
            // Waited without throwing: the app logs every first-chance exception.
            await Task.WhenAny ( Task.Delay ( 5000 , token ) );
            if ( token.IsCancellationRequested )
               return;
            string state = DAL.Cache.StaticCache?.Buffer?.LoginState.Status.GetDisplay ( ) ?? "";
            RunOnUiThread ( ( ) =>
               {
               if ( status != null )
                  status.Text = state;
               } );
            }
         catch ( OperationCanceledException )
            {
            }
         catch ( Exception ex )
            {
            WebErrorLog.ErrorLogInstance.StartLog ( ex );
            }
         finally
            {
            monitor.Dispose ( );
            }
         }
      }
}
