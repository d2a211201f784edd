/*
 * Declares an empty interface with no members.
 */
namespace IxlaVo.AspNetCore.Interfaces
{
    public interface IModuleController
    {
    }
}
