/*
 * Exposes StoWageType.AutoMovement as the static work method name Movement.
 */
namespace AutoControl
{
    /// <summary>
    /// 功能:存储工作方法名
    /// </summary>
    public  class LoadMethod
    {
       
        public static string Movement = StoWageType.AutoMovement;

    }
 }
