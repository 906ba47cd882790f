/*
 * Groups a model name with its list of DeviceGlassType entries; GlassTypes stays null until it is
 * set.
 */
using System.Collections.Generic;

namespace MiriDor.Model
{
    /// <summary>
    /// 设备类型：型号名称及其可选的玻璃类型
    /// </summary>
    public class DeviceType
    {
        public string TypeName { get; set; }
        public List<DeviceGlassType> GlassTypes { get; set; }
    }
}
