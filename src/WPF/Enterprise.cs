/*
 * Plain data holders with no behaviour: an enterprise record with serial number, name and taxpayer
 * ID, and an API response holding a code, a message and a list of data items, each item carrying a
 * serial number, service target and target code.
 */
using System.Collections.Generic;

namespace CallClient.WPF
{
    public class Enterprise
    {
        public string SerialNumber { get; set; }

        public string EnterpriseName { get; set; }

        public string TaxpayerId { get; set; }
    }

    public class ApiResponse
    {
        // 响应码
        public int code { get; set; }
        // 响应描述
        public string msg { get; set; }
        // 记录项
        public List<DataItem> data { get; set; }
    }

    public class DataItem
    {
        // 序列号
        public string serialNumber { get; set; }
        // 服务对象
        public string serviceTarget { get; set; }
        // 服务对象代码
        public string serviceTargetCode { get; set; }
    }
}
