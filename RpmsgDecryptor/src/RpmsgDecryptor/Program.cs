using Microsoft.InformationProtection;
using Microsoft.InformationProtection.File;
using Galtarix.Security;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace RpmsgDecryptor
{
    class Program
    {
        /// <summary>
        /// Exit codes
        /// </summary>
        public enum ExitCode
        {
            SUCCESS = 0,            // Success
            ERROR_DECRYPTION_FAILED = 70000,     // Decryption of the .rpmsg file failed
            ERROR_MISSING_INPUT_FILE_PATH = 70001,     // input file path missing
            ERROR_MISSING_OUTPUT_FILE_PATH = 70002,     // output file path missing
            ERROR_MISSING_USER_NAME = 70003,     // user name missing
            ERROR_MISSING_CLIENT_ID = 70004,     // azure app ID missing
            ERROR_MISSING_RMS_ACCESS_TOKEN = 70005,     // RMS access token missing
            ERROR_TOKEN_DECRYPTION_FAILED = 70006,     // rmstoken decryption failed
            ERROR_COMMANDLINE_PARSING = 70007,     // Command line parsing failed
        };

        // Variables
        static string userName = null;
        static string inputRpmsgFile = null;
        static string outputMsgFile = null;
        static string clientId = null;
        static string rmsAccessToken = null;

        static void Main(string[] args)
        {
            // Starts as failure, so any path that does not reach a success assignment exits with
            // 70000.
            ExitCode exitCode = ExitCode.ERROR_DECRYPTION_FAILED;

            // Only prints usage. Parsing still runs and exits with a specific code when a value is
            // missing.
            if ((args.Length == 0 || args.Length < 5))
            {
                Console.WriteLine("Enter all the required input arguments:" + Environment.NewLine
                    + "path of the input MIP encrypted file" + Environment.NewLine
                    + "path of the output .msg file" + Environment.NewLine
                    + "authorized MIP user" + Environment.NewLine
                    + "Client ID of the Azure application" + Environment.NewLine
                    + "access token for accessing the Azure AD Rights Management resource");
            }

            // Process command line arguments
            ProcessCommandLineArguments(args);

            try
            {
                // Initialize MIP SDK
                MIP.Initialize(MipComponent.File);

                var applicationInfo = new ApplicationInfo
                {
                    ApplicationId = clientId,
                    ApplicationName = "Rpmsg Decryption Application",
                    ApplicationVersion = "1.0.0"
                };

                var authDelegate = new AuthDelegateImplementation(rmsAccessToken);

                // MIP context is your entry point to all MIP SDK functionality
                var mipConfiguration = new MipConfiguration(applicationInfo, "mip_data", LogLevel.Trace, false);

                MipContext mipContext = MIP.CreateMipContext(mipConfiguration);

                // create a "profile" to start applying policies
                // Note: A file profile manages individual file engines and allows you to have multiple engines in the
                //       same application for multiple users
                var profileSettings = new FileProfileSettings(mipContext,
                    CacheStorageType.OnDiskEncrypted, new ConsentDelegateImplementation());
                // The SDK async calls are blocked on through Task.Run so they do not capture a
                // synchronisation context.
                IFileProfile fileProfile = Task.Run(async () =>
                {
                    return await MIP.LoadFileProfileAsync(profileSettings);
                }).Result;

                // Allow MIP SDK to consider .Rpmsg as a protectable file type
                var customSettings = new List<KeyValuePair<string, string>>() {
                    new KeyValuePair<string, string>("enable_msg_file_type", "true")
                };

                // create an engine
                var engineSettings = new FileEngineSettings(userName, authDelegate, "", "en-US");
                engineSettings.Identity = new Identity(userName);
                // Protection-only, so no label policy is fetched. Only the decryption rights
                // matter.
                engineSettings.ProtectionOnlyEngine = true;
                // Without enable_msg_file_type, .msg and .rpmsg inputs are not treated as
                // protectable.
                engineSettings.CustomSettings = customSettings;

                IFileEngine fileEngine = Task.Run(async () =>
                {
                    return await fileProfile.AddEngineAsync(engineSettings);
                }).Result;


                // create a file handler for our file
                string actualFilePath = inputRpmsgFile;
                IFileHandler fileHandler = Task.Run(async () =>
                {
                    // The input path serves as both file path and actual path, and auditing is
                    // off.
                    return await fileEngine.CreateFileHandlerAsync(inputRpmsgFile, actualFilePath, false);
                }).Result;

                // Decrypt .rpmsg file
                if (fileHandler.Protection != null && fileHandler.Protection.AccessCheck("EXTRACT")) // To resolve the issue where the rpmsg files has "VIEW ONLY" rights
                {
                    // For .rpmsg files
                    if (Path.GetExtension(inputRpmsgFile).ToLower().Equals(".rpmsg"))
                    {
                        // For .rpmsg, the decrypted stream is written out directly, without
                        // calling RemoveProtection.
                        Stream outStream = fileHandler.GetDecryptedTemporaryStreamAsync().GetAwaiter().GetResult();
                        if (outStream != null)
                        {
                            using (var fileStream = File.Create(outputMsgFile))
                            {
                                // The stream position may not be at 0 after the SDK produces it.
                                outStream.Seek(0, SeekOrigin.Begin);
                                outStream.CopyTo(fileStream);
                            }

                            Console.WriteLine(string.Format(".rpmsg file '{0}' decrypted successfully", inputRpmsgFile));
                            exitCode = ExitCode.SUCCESS;
                        }
                        else
                        {
                            Console.WriteLine(string.Format(".rpmsg file '{0}' decryption failed", inputRpmsgFile));
                        }
                    }
                    else // For other files
                    {
                        // Marks protection for removal. The result is read from the temporary
                        // stream and never committed with CommitAsync.
                        fileHandler.RemoveProtection();
                        Stream outStream = fileHandler.GetDecryptedTemporaryStreamAsync().GetAwaiter().GetResult();
                        if (outStream != null)
                        {
                            using (var fileStream = File.Create(outputMsgFile))
                            {
                                outStream.Seek(0, SeekOrigin.Begin);
                                outStream.CopyTo(fileStream);
                            }

                            string actualOutputPath = outputMsgFile;
                            // Reopens the written output to confirm it carries no protection. Only
                            // then is success reported.
                            IFileHandler outFileHandler = Task.Run(async () =>
                            {
                                return await fileEngine.CreateFileHandlerAsync(outputMsgFile, actualOutputPath, false);
                            }).Result;

                            if (outFileHandler.Protection == null)
                            {
                                Console.WriteLine(string.Format("RpmsgDecryptor tool - MIP protection removed for {0}", Path.GetFileName(inputRpmsgFile)));
                                exitCode = ExitCode.SUCCESS;
                            }
                        }
                        else
                        {
                            Console.Error.WriteLine(string.Format("RpmsgDecryptor tool - '{0}' decryption failed", Path.GetFileName(inputRpmsgFile)));
                        }

                        fileEngine = null;
                        fileProfile = null;
                        mipContext = null;
                        fileHandler = null;

                        // Exits here so the engine and profile are released by process teardown,
                        // not by normal return.
                        Environment.Exit((int)exitCode);
                    }
                }
            }
            catch (Exception ex)
            {
                string exMessage = string.Empty;
                // Only one inner level is reported. Deeper inner exceptions are not shown.
                exMessage = ex.Message + " ";
                if (ex.InnerException != null)
                {
                    exMessage += ex.InnerException.Message;
                }
                // Exits with the code in effect when the exception occurred, which is 70000 unless
                // a success had already been set.
                Console.Error.WriteLine(string.Format("RpmsgDecryptor tool - '{0}' decryption failed with an exception - {1}", Path.GetFileName(inputRpmsgFile), exMessage));
                Environment.Exit((int)exitCode);
            }

            Environment.Exit((int)exitCode);
        }


        /// <summary>
        /// Method to process the command line arguments
        /// </summary>
        /// <param name="args"></param>
        private static void ProcessCommandLineArguments(string[] args)
        {
            // Each missing argument exits at once with its own code, in the order input, output,
            // user, clientId, token. Earlier messages print userName before it is set, so it shows
            // empty.
            try
            {
                // Parse Commandline arguments
                var arguments = new Arguments(args);

                // get the input file path
                if (arguments["input"] != null)
                {
                    inputRpmsgFile = arguments["input"];
                }
                else
                {
                    Console.Error.WriteLine(string.Format("RpmsgDecryptor tool - input file path missing - identity: {0}", userName));
                    Environment.Exit((int)ExitCode.ERROR_MISSING_INPUT_FILE_PATH);
                }

                // get the output file path
                if (arguments["output"] != null)
                {
                    outputMsgFile = arguments["output"];
                }
                else
                {
                    Console.Error.WriteLine(string.Format("RpmsgDecryptor tool - output file path missing - identity: {0}", userName));
                    Environment.Exit((int)ExitCode.ERROR_MISSING_OUTPUT_FILE_PATH);
                }

                if (arguments["user"] != null)
                {
                    userName = arguments["user"];
                }
                else
                {
                    Console.Error.WriteLine(string.Format("RpmsgDecryptor tool - user input missing - identity: {0}", userName));
                    Environment.Exit((int)ExitCode.ERROR_MISSING_USER_NAME);
                }

                if (arguments["clientId"] != null)
                {
                    clientId = arguments["clientId"];
                }
                else
                {
                    Console.Error.WriteLine(string.Format("RpmsgDecryptor tool - clientId input missing - identity: {0}", userName));
                    Environment.Exit((int)ExitCode.ERROR_MISSING_CLIENT_ID);
                }

                if (arguments["token"] != null)
                {
                    rmsAccessToken = arguments["token"];

                    // Decrypt the token
                    string deccryptedText = string.Empty;
                    // The token is expected in the library's encrypted form with a short prefix.
                    // An empty decryption result is treated as failure, and the result flags are
                    // ignored.
                    Encryption.DecryptAsString(rmsAccessToken, out deccryptedText, Encryption.ConvFlags.SHORT_PREFIX);
                    if (!string.IsNullOrEmpty(deccryptedText)) 
                    {
                        rmsAccessToken = deccryptedText;
                    }
                    else
                    {
                        Console.Error.WriteLine(string.Format("RpmsgDecryptor tool - RMS token decryption failed - identity: {0}", userName));
                        Environment.Exit((int)ExitCode.ERROR_TOKEN_DECRYPTION_FAILED);
                    }
                }
                else
                {
                    Console.Error.WriteLine(string.Format("RpmsgDecryptor tool - RMS token input missing - identity: {0}", userName));
                    Environment.Exit((int)ExitCode.ERROR_MISSING_RMS_ACCESS_TOKEN);
                }
            }
            catch (Exception ex)
            {
                // Any exception from parsing or token decryption exits with 70007.
                Console.Error.WriteLine("RpmsgDecryptor tool - " + ex.Message);
                Environment.Exit((int)ExitCode.ERROR_COMMANDLINE_PARSING);
            }
        }
    }
}
