/*
 * Starts the web host with Startup as its configuration, and separately applies numbered SQL
 * script files from a configured folder. Update reads the folder's .txt files, sorts them by the
 * number after the first hyphen, and skips numbers already recorded in the tracking table. It runs
 * the remaining files in order. A file that fails as a whole is retried batch by batch, and it is
 * recorded only if no batch fails. Errors outside a single script end the run and go to standard
 * error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DAL.Workflow;
using ApplicationContext = DAL.Workflow.ApplicationContext;
using DAL.Workflow.IRepositories;
using DAL.Workflow.Repositories;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Hosting;

namespace API.Workflow
{
    public class Program
    {
        public static void Main(string[] args)
        {
            CreateHostBuilder(args).Build().Run();
        }

        public static IHostBuilder CreateHostBuilder(string[] args) =>
            Host.CreateDefaultBuilder(args)
                .ConfigureWebHostDefaults(webBuilder =>
                {
                    webBuilder.UseStartup<Startup>();
                });
    }

    public static class UpdateDataBaseWithFile
    {
        public static void Update()
        {
            try
            {
                // The folder path is later joined to file names by plain concatenation, so it must
                // end with a directory separator.
                var directory = ApplicationContext.AppConfiguration.SqlScriptFolderPath;
                DirectoryInfo folder = new DirectoryInfo(directory);

                //Get Text files  
                FileInfo[] files = folder.GetFiles("*.txt");

                // An empty folder returns before the tracking table is created or the database is
                // touched.
                if (files.Length == 0)
                {
                    return;
                }

                // Sorting by the parsed number keeps Update-3.txt before Update-10.txt, where a
                // name sort would not. A name without a hyphen or with a non-numeric part throws
                // here, and the outer catch stops the run.
                List<FileInfo> configurationUpdates = files.OrderBy(p => Int32.Parse(p.Name.Split('-')[1].Split('.')[0])).ToList();

                IDatabaseConfigurationRepo database = new DatabaseConfigurationRepo();
                database.CreateConfigurationUpdatesTable();

                var appliedNumbers = database.GetConfigurationUpdateNumbers();

                // Numbers are read as Int16 here, so a script numbered above 32767 overflows and
                // ends the run through the outer catch.
                configurationUpdates = configurationUpdates.Where(x => !appliedNumbers.Contains(Convert.ToInt16(x.Name.Split('-')[1].Split('.')[0]))).ToList();

                foreach (FileInfo file in configurationUpdates)
                {
                    var path = directory + file.Name;
                    var applied = true;

                    try
                    {
                        database.ExecuteFile(File.ReadAllText(path));
                    }
                    catch (Exception)
                    {
                        if (File.ReadAllText(path).Length > 0)
                        {
                            string input = File.ReadAllText(path);

                            //Regular Expression
                            string[] batches = Regex.Split(input, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);

                            // Pieces between lines holding only GO (any case, whitespace allowed)
                            // run one at a time, and later pieces still run after one fails.
                            foreach (string batch in batches)
                            {
                                try
                                {
                                    database.UpdateDatabase(batch);
                                }
                                catch (Exception ex)
                                {
                                    // A failed batch leaves the script unrecorded, so the next start tries it again.
                                    applied = false;
                                    Console.Error.WriteLine($"SQL script {file.Name}: {ex.Message}");
                                }
                            }
                        }
                    }

                    var updateNumber = Convert.ToInt16(file.Name.Split('-')[1].Split('.')[0]);

                    // The recorded number is what the filter above checks, so a recorded script is
                    // skipped on every later call.
                    if (applied)
                        database.SaveConfigurationUpdate(updateNumber, DateTime.Now);

                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine($"SQL script update stopped: {ex.Message}");
            }
        }
    }
}
