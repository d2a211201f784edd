/*
 * Declares an empty settings class with no members or behavior.
 */
namespace IxlaVo.AspNetCore.Configurations
{
    public class Settings
    {
    }
}
