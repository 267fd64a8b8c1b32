/*
 * Derives from PatientInfo and redeclares every property under new JSON key names, so these
 * properties hide the base ones; code typed as PatientInfo reads the hidden base properties, not
 * these.
 */
namespace DordaVik.Entity
{
    internal class HisPatientInfo:PatientInfo
    {
        [Newtonsoft.Json.JsonProperty("patName")]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("patBirthdate")]
        public string Birthday { get; set; }

        [Newtonsoft.Json.JsonProperty("patSex")]
        public string Gender { get; set; }

        [Newtonsoft.Json.JsonProperty("Age")]
        public string Age { get; set; }

        [Newtonsoft.Json.JsonProperty("naty")]
        public string Nationality { get; set; }

        [Newtonsoft.Json.JsonProperty("credNo")]
        public string IDNo { get; set; }

        [Newtonsoft.Json.JsonProperty("credCode")]
        public string IDType { get; set; }
    }
}
