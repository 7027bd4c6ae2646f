/*
 * Manual timing harness: refreshes OAuth2 tokens against a fixed server, sends five GET requests
 * to one project URL, prints each response and then reports how long the requests took.
 */
using System;
using System.Collections.Generic;
using garriren.BCF_API.v1.Public.Information_Services;
using Newtonsoft.Json;

namespace garriren.BCF_REST_API
{
    public class DebugClass
    {
        private void SaveLocalFile()
        {
        }

        [STAThread]
        public void DoDebug()
        {
            REST.OAuth2 OAuth2Information = new REST.OAuth2();
            OAuth2Information.ServerURL = "https://bcf-server.example/bcf";
            OAuth2Information.RefreshTokens();
            string Myself = "https://bcf-server.example/bcf/1.0/projects/1f365070-80f4-445e-8314-bcb556eaf767";
            // StartTime is taken after the token refresh, so the first duration covers only the
            // first GET.
            DateTime StartTime = DateTime.Now;
            List<DateTime> EndTimes = new List<DateTime>();
            int reps = 5;
            for (int i=0; i<reps; i++)
            {
                REST.Perform_GET TestRequest = new REST.Perform_GET(Myself, OAuth2Information);
                string Response = TestRequest.ResponseString();
                // The end time is recorded before printing, so each later interval also includes
                // writing the previous response to the console.
                EndTimes.Add(DateTime.Now);
                Console.WriteLine("Current #" + i.ToString());
                Console.WriteLine(Response);
            }
            double OtherRunsAverage = 0;
            for (int i=0; i<reps;i++)
            {
                if (i == 0)
                {
                    Console.WriteLine("First request took " + Math.Round((EndTimes[i] - StartTime).TotalMilliseconds).ToString() + " ms.");
                    continue;
                }
                else if (i == 1)
                {
                    Console.WriteLine("Second request took " + Math.Round((EndTimes[i] - EndTimes[i - 1]).TotalMilliseconds).ToString() + " ms.");
                    continue;
                }
                OtherRunsAverage += (EndTimes[i] - EndTimes[i - 1]).TotalMilliseconds;
            }
            // Runs from index 2 on are averaged over reps - 2; with reps = 5 that is indices 2, 3
            // and 4 divided by 3, while reps = 2 gives 0 / 0, which is NaN.
            double OtherRunsAverageMS = (Math.Round(OtherRunsAverage / (reps - 2)));
            Console.WriteLine("Further requests took on average " + OtherRunsAverageMS + " ms.");
            Console.ReadLine();
        }

        private void WriteSchemas(string SchemaBasePath)
        {
            SchemaGenerator.SchemaGenerator SchemaToGenerate = new SchemaGenerator.SchemaGenerator(SchemaBasePath);
            SchemaToGenerate.GenerateSchemas();
        }
    }
}
