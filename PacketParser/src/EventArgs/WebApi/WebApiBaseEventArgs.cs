using PacketParser.Entities;

namespace PacketParser.EventArgs.WebApi
{
    /// <summary>
    /// Body of a web api call: the data with the caller's credentials, source and paging.
    /// </summary>
    public class WebApiBaseEventArgs<T>
    {
        public WebApiBaseEventArgs()
        {

        }

        public WebApiBaseEventArgs(T data, string userName, string password, ENSource source, short version, int pageSize, int pageNumber)
        {
            Data = data;
            UserName = userName;
            Password = password;
            Source = source;
            Version = version;
            PageSize = pageSize;
            PageNumber = pageNumber;
        }

        public T Data { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public ENSource Source { get; set; }
        public short Version { get; set; }
        public int PageSize { get; set; }
        public int PageNumber { get; set; }
    }
}
