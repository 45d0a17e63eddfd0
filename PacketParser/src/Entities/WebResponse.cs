/*
 * Generic envelope that pairs a ResponseStatus with a description text and a payload of type T.
 */
namespace PacketParser.Entities
{
    public class WebResponse<T>
    {
        public ResponseStatus ResponseStatus
        {
            get;
            set;
        }

        public string Describtion
        {
            get;
            set;
        }

        public T Data
        {
            get;
            set;
        }

        /// <summary>
        /// Fills all three properties in one call. Describtion defaults to an empty string and Data
        /// to default(T), which is null for reference types.
        /// </summary>
        public WebResponse(ResponseStatus status, string describtion = "", T data = default(T))
        {
            ResponseStatus = status;
            Describtion = describtion;
            Data = data;
        }

        /// <summary>
        /// Leaves every property at its type default, so Describtion is null here rather than
        /// empty.
        /// </summary>
        public WebResponse()
        {
        }
    }
}
