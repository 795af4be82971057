/*
 * Holds one language's product name and description, read from JSON by these property names.
 */
using Newtonsoft.Json;

namespace CountdownAnniversary.Utils
{
    public class ProductInformationModel
    {
        [JsonProperty("DisplayName")]
        public string DisplayName { get; set; }
        [JsonProperty("Description")]
        public string Description { get; set; }
    }
}
