/*
 * Holds a glass type's numeric code and its description text.
 */
namespace MiriDor.Model
{
    /// <summary>
    /// 玻璃类型：编号及说明
    /// </summary>
    public class DeviceGlassType
    {
        public int ID { get; set; }
        public string Description { get; set; }
    }
}
