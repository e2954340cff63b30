// Replies of the tax bureau's API (BaishuiModel): result is null when there is no data.
using System.Collections.Generic;

namespace BaiShuiSDK.Response
{
    public interface IApiReply
    {
        string code { get; }
        string mess { get; }
    }

    public class ApiReply<T> : IApiReply
    {
        public string code { get; set; }
        public string mess { get; set; }
        public T result { get; set; }
    }

    /// <summary>The result of a method that only saves or sends: code "00" is success.</summary>
    public class SmzJhxtResult
    {
        public string code { get; set; }
        public string mess { get; set; }
    }

    public class SmzJhxtGetBsyxxByqhhmResponse : ApiReply<SmzJhxtGetBsyxxByqhhmResult> { }
    public class SmzJhxtGetBsyxxByqhhmResult
    {
        public string xm { get; set; }
        /// <summary>"1" male, "2" female.</summary>
        public string xb { get; set; }
        public string mz { get; set; }
        public string sfzhm { get; set; }
        public string zz { get; set; }
        public string csrq { get; set; }
        /// <summary>ID card photo (base64).</summary>
        public string sfzzmPic { get; set; }
        /// <summary>Photo taken at the hall (base64).</summary>
        public string headPic { get; set; }
        /// <summary>The companies the person handles today.</summary>
        public List<SmzJhxtBlqy> datalist { get; set; }
    }

    public class SmzJhxtBlqy
    {
        public string djxh { get; set; }
    }

    public class SmzJhxtGetSmzcjxxResponse : ApiReply<SmzJhxtGetSmzcjxxResult> { }
    public class SmzJhxtGetSmzcjxxResult : SmzJhxtResult
    {
        public string sjhm { get; set; }
        public string bz { get; set; }
    }

    public class SmzJhxtGetBdNsrxxResponse : ApiReply<SmzJhxtGetBdNsrxxResult> { }
    public class SmzJhxtGetBdNsrxxResult
    {
        public List<SmzJhxtGetBdNsrxx> dataList { get; set; }
    }

    /// <summary>A company bound to a person, with its warning (tsyjbz "1" notice, "2" danger).</summary>
    public class SmzJhxtGetBdNsrxx
    {
        public int index { get; set; }
        /// <summary>"√" when it is handled today.</summary>
        public string bcbl { get; set; }
        public string djxh { get; set; }
        public string nsrsbh { get; set; }
        public string nsrmc { get; set; }
        public string tsyjbz { get; set; }
        public string tsyjnr { get; set; }
        public string fsrq { get; set; }
    }

    public class SmzJhxtGetBsyGlqyxxResponse : ApiReply<SmzJhxtGetBsyGlqyxxResult> { }
    public class SmzJhxtGetBsyGlqyxxResult
    {
        public List<SmzJhxtGetBsyGlqyxx> dataList { get; set; }
    }

    public class SmzJhxtGetBsyGlqyxx
    {
        public string djxh { get; set; }
        public string nsrmc { get; set; }
        public string nsrsbh { get; set; }
        public PinYin nsrmc_py { get; set; }
        /// <summary>Ticked in the company list.</summary>
        public bool IsSelected { get; set; }
    }

    public class PinYin
    {
        public List<string> FirstPingYin { get; set; }
        public List<string> TotalPingYin { get; set; }
    }

    public class SmzJhxtGetNsrxxBynsrsbhResponse : ApiReply<SmzJhxtGetNsrxxBynsrsbhResult> { }
    public class SmzJhxtGetNsrxxBynsrsbhResult
    {
        public string nsrmc { get; set; }
        /// <summary>The tax office.</summary>
        public string swjgmc { get; set; }
        /// <summary>The company's tax administrator.</summary>
        public string glyxm { get; set; }
    }

    public class SmzJhxtXxtsResponse : ApiReply<SmzJhxtXxtsResult> { }
    public class SmzJhxtXxtsResult : SmzJhxtResult { }

    public class SmzJhxtSaveYcxgzResponse : ApiReply<SmzJhxtResult> { }
    public class SmzJhxtCkbjChknsrResponse : ApiReply<SmzJhxtResult> { }
    public class SmzJhxtSaveBlnsrResponse : ApiReply<SmzJhxtResult> { }

    public class SmzJhxtCkbjYwbldcResponse : ApiReply<SmzJhxtCkbjYwbldcResult> { }
    public class SmzJhxtCkbjYwbldcResult : SmzJhxtResult
    {
        /// <summary>"N": no survey window.</summary>
        public string sfwin { get; set; }
        public string winurl { get; set; }
        /// <summary>Seconds the window stays.</summary>
        public string cstime { get; set; }
        public string winwidth { get; set; }
        public string winheight { get; set; }
    }
}
