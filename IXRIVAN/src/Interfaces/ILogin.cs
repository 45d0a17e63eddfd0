/*
 * One asynchronous Login call that takes a LoginRemember value.
 */
using IXRIVAN.Classes.Misc;
using System.Threading.Tasks;

namespace IXRIVAN.Interfaces
{
    public interface ILogin
    {
        Task Login(LoginRemember login);
    }
}
