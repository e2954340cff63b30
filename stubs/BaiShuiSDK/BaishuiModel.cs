// Client of the tax bureau's API (the real one can't be had here; stubs/StandInServices answers
// it). Each call posts its request as JSON to <url>/<method> and reads the JSON reply
// {"code": "00", "mess": …, "result": …} into its response type.
using BaiShuiSDK.Common.Exceptions;
using BaiShuiSDK.Common.Utils;
using BaiShuiSDK.Request;
using BaiShuiSDK.Response;

namespace BaiShuiSDK.Model
{
    public class BaishuiModel
    {
        private readonly string url;

        public BaishuiModel(string url)
        {
            this.url = url;
        }

        /// <summary>Calls the method; a reply whose code isn't "00" is thrown as a BizException
        /// with the API's message.</summary>
        private T Call<T>(string method, object request) where T : IApiReply
        {
            T reply = JsonPost.Post<T>(url.TrimEnd('/') + "/" + method, request);
            if (reply == null || reply.code != "00")
            {
                throw new BizException(reply?.mess ?? "接口无应答:" + method);
            }
            return reply;
        }

        /// <summary>Calls the management system's method named by the request type (its name
        /// without "Request"); the reply, success or not, comes back as TResponse.</summary>
        public TResponse nsfw<TResponse>(object request)
        {
            string method = request.GetType().Name;
            return JsonPost.Post<TResponse>(url.TrimEnd('/') + "/" + method.Substring(0, method.Length - "Request".Length), request);
        }

        public SmzJhxtGetBsyxxByqhhmResponse SmzJhxtGetBsyxxByqhhm(SmzJhxtGetBsyxxByqhhmRequest request) => Call<SmzJhxtGetBsyxxByqhhmResponse>("SmzJhxtGetBsyxxByqhhm", request);
        public SmzJhxtGetSmzcjxxResponse SmzGetSmzcjxx(SmzJhxtGetSmzcjxxRequest request) => Call<SmzJhxtGetSmzcjxxResponse>("SmzGetSmzcjxx", request);
        public SmzJhxtGetBdNsrxxResponse SmzJhxtGetBdNsrxx(SmzJhxtGetBdNsrxxRequest request) => Call<SmzJhxtGetBdNsrxxResponse>("SmzJhxtGetBdNsrxx", request);
        public SmzJhxtSaveYcxgzResponse SmzJhxtSaveYcxgz(SmzJhxtSaveYcxgzRequest request) => Call<SmzJhxtSaveYcxgzResponse>("SmzJhxtSaveYcxgz", request);
        public SmzJhxtGetNsrxxBynsrsbhResponse SmzJhxtGetNsrxxBynsrsbh(SmzJhxtGetNsrxxBynsrsbhRequest request) => Call<SmzJhxtGetNsrxxBynsrsbhResponse>("SmzJhxtGetNsrxxBynsrsbh", request);
        public SmzJhxtXxtsResponse SmzJhxtXxts(SmzJhxtXxtsRequest request) => Call<SmzJhxtXxtsResponse>("SmzJhxtXxts", request);
        public SmzJhxtCkbjYwbldcResponse SmzJhxtCkbjYwbldc(SmzJhxtCkbjYwbldcRequest request) => Call<SmzJhxtCkbjYwbldcResponse>("SmzJhxtCkbjYwbldc", request);
        public SmzJhxtCkbjChknsrResponse SmzJhxtCkbjChknsr(SmzJhxtCkbjChknsrRequest request) => Call<SmzJhxtCkbjChknsrResponse>("SmzJhxtCkbjChknsr", request);
        public SmzJhxtGetBsyGlqyxxResponse SmzJhxtGetBsyGlqyxx(SmzJhxtGetBsyGlqyxxRequest request) => Call<SmzJhxtGetBsyGlqyxxResponse>("SmzJhxtGetBsyGlqyxx", request);
        public SmzJhxtSaveBlnsrResponse SmzJhxtSaveBlnsr(SmzJhxtSaveBlnsrRequest request) => Call<SmzJhxtSaveBlnsrResponse>("SmzJhxtSaveBlnsr", request);
    }
}

namespace BaiShuiSDK.Common.Utils
{
    public static class JsonPost
    {
        /// <summary>Posts the object as JSON (UTF-8) and reads the JSON reply as T.</summary>
        public static T Post<T>(string url, object request)
        {
            using (var client = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
            {
                client.Headers[System.Net.HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(client.UploadString(url, Newtonsoft.Json.JsonConvert.SerializeObject(request)));
            }
        }
    }
}

namespace BaiShuiSDK.Common.Exceptions
{
    /// <summary>The API refused the request; Message is its reason.</summary>
    public class BizException : System.Exception
    {
        public BizException(string message) : base(message)
        {
        }
    }
}
