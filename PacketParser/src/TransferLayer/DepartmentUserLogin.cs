/*
 * Internal class whose only member is a completion source typed to a login result.
 */
using System.Threading.Tasks;
using PacketParser.Entities;
using PacketParser.EventArgs;

namespace PacketParser.TransferLayer
{
    class DepartmentUserLogin
    {
        TaskCompletionSource<EnLoginResult> TaskCompletionTmpSave = new TaskCompletionSource<EnLoginResult>();

    }
}
