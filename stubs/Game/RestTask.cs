// Stand-in for the game's REST task: a request and, once URRestClient has run it, its response.
using RestSharp;

namespace URunWebAPI
{
    public class RestTask<T>
    {
        internal readonly RestRequest request;
        public IRestResponse<T> response;
        public bool interrupted;

        public RestTask(RestRequest request)
        {
            this.request = request;
        }
    }
}
