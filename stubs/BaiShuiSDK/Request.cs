// Requests of the tax bureau's API (BaishuiModel), with the fields the program fills.
using System.Collections.Generic;

namespace BaiShuiSDK.Request
{
    /// <summary>A taxpayer-clerk by the ticket's compare code (取号号码).</summary>
    public class SmzJhxtGetBsyxxByqhhmRequest { public string qhhm { get; set; } }

    /// <summary>A person's real-name collection by ID number.</summary>
    public class SmzJhxtGetSmzcjxxRequest { public string sfzhm { get; set; } }

    /// <summary>The companies bound to a person.</summary>
    public class SmzJhxtGetBdNsrxxRequest { public string sfzhm { get; set; } }

    /// <summary>The companies a person is associated with, to pick from.</summary>
    public class SmzJhxtGetBsyGlqyxxRequest { public string sfzhm { get; set; } }

    /// <summary>Saves a one-time notice (一次性告知) given to a person.</summary>
    public class SmzJhxtSaveYcxgzRequest
    {
        public string xm { get; set; }
        public string sfzhm { get; set; }
        public string gznr { get; set; }
        public string czyxm { get; set; }
        public string czydm { get; set; }
    }

    /// <summary>A company by its tax number.</summary>
    public class SmzJhxtGetNsrxxBynsrsbhRequest { public string nsrsbh { get; set; } }

    /// <summary>Pushes a message to a company's tax administrator.</summary>
    public class SmzJhxtXxtsRequest
    {
        public string nsrsbh { get; set; }
        public string ckbm { get; set; }
        public string czyxm { get; set; }
        public string czydm { get; set; }
        public string nsrmc { get; set; }
        public string xxnr { get; set; }
    }

    /// <summary>Whether a service survey follows the ticket.</summary>
    public class SmzJhxtCkbjYwbldcRequest
    {
        public string tkt_uid { get; set; }
        public string qhhm { get; set; }
    }

    /// <summary>The check when a ticket's service ends.</summary>
    public class SmzJhxtCkbjChknsrRequest
    {
        public string tkt_uid { get; set; }
        public string qhhm { get; set; }
    }

    /// <summary>Records the companies served under a ticket.</summary>
    public class SmzJhxtSaveBlnsrRequest
    {
        public string tkt_uid { get; set; }
        public List<SmzJhxtSaveBlnsr> datalist { get; set; }
    }

    public class SmzJhxtSaveBlnsr
    {
        public string djxh { get; set; }
        public string nsrmc { get; set; }
        public string nsrsbh { get; set; }
    }

    /// <summary>A clerk's login to the service-hall management system.</summary>
    public class JhjkJhxtCkloginRequest
    {
        public string YHM { get; set; }
        public string PWD { get; set; }
        public string CKBM { get; set; }
        public string BSDT_DJXH { get; set; }
        public string DLSJ { get; set; }
    }

    public class JhjkJhxtCkloginResponse
    {
        public string code { get; set; }
        public string mess { get; set; }
        /// <summary>The clerk's name.</summary>
        public string CZRY_MC { get; set; }
        /// <summary>The clerk's photo (base64).</summary>
        public string CZRY_PIC { get; set; }

        public bool IsSuccess()
        {
            return code == "00";
        }
    }
}
