/*
 * Declares three license editions, whose implicit values are 0, 1 and 2 in this order.
 */
namespace DeepSeekTranslationProvider2022.Model
{
    //许可版本，许可选项卡直接显示其名称
    public enum LicenseType
    {
        基础版,
        专业版,
        企业版
    }
}
