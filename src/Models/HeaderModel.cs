/*
 * Model holding the logo image path for a page header.
 */
namespace IxlaVo.AspNetCore.SmartAdmin.Models
{    
    public class HeaderModel
    {        
        public string LogoPath { get; set; }
    }
}
