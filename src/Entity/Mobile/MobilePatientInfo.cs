/*
 * Declares MobilePatientInfo, a class with no members of its own.
 */
namespace DordaVik.Entity.Mobile
{
    internal class MobilePatientInfo
    {
    }
    
}
