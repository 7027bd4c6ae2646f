// Stand-in for the maker's schema tool, which can't be had: writes one JSON schema file for each
// data class of the BCF API stand-in, using Json.NET's own schema generator.
using System.IO;
using System.Linq;
using Newtonsoft.Json.Schema;

namespace SchemaGenerator
{
    public class SchemaGenerator
    {
        private readonly string _BasePath;

        public SchemaGenerator(string BasePath)
        {
            _BasePath = BasePath;
        }

        public void GenerateSchemas()
        {
            Directory.CreateDirectory(_BasePath);
#pragma warning disable CS0618 // Json.NET keeps this generator only for the draft 3 schema it writes.
            JsonSchemaGenerator Generator = new JsonSchemaGenerator();
            foreach (System.Type DataClass in typeof(garriren.BCF_API.v1.Public.error_GET).Assembly.GetTypes().Where(t => t.IsPublic && !t.IsAbstract && t.Namespace.StartsWith("garriren.BCF_API.v1")))
            {
                File.WriteAllText(Path.Combine(_BasePath, DataClass.FullName + ".json"), Generator.Generate(DataClass).ToString());
            }
#pragma warning restore CS0618
        }
    }
}
