/*
 * Runs a list of capture commands in order as one batch. After a failure it stops the normal flow
 * but still lets the finalize step run. Insert adds a command at the front and Queue adds one at
 * the back, and Execute walks the list once. When a step fails, its error code is resolved to text
 * and raised through ImportError. Handlers of that event can set the shared continue flag to false
 * by reference.
 */
using System.Collections.Generic;
using log4net;
using System.Diagnostics;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    class BatchCommand
    {
        /// <summary>
        /// Handlers get the error code, its resolved description and the batch's continue flag by
        /// reference. Setting the flag to false keeps every later command except CloseBatchCommand
        /// and FinalizeMessageCommand from running. Nothing here sets it back to true, so it holds
        /// for the rest of this instance's life.
        /// </summary>
        public delegate void ImportErrorHandler(int errorCode, string errorDesc, ref bool doContinue);
        public event ImportErrorHandler ImportError;
        private void OnImportError(int errorCode)
        {
            if (ImportError != null)
                ImportError(errorCode, GaltarixCaptureCommandBase.ResolveErrorCode(errorCode), ref _doContinue);
        }
        private List<IGaltarixCaptureCommand> _commands = new List<IGaltarixCaptureCommand>();
        private ILog _logger = LogManager.GetLogger(typeof(BatchCommand));
        private bool _doContinue = true;

        public void Insert(IGaltarixCaptureCommand command)
        {
            _commands.Insert(0,command);
        }
        public void Queue(IGaltarixCaptureCommand command )
        {
            _commands.Add(command);
        }

        /// <summary>
        /// Static, so all batches share one timer. It starts at CreateBatchCommand and is logged
        /// and reset at CloseBatchCommand.
        /// </summary>
        static Stopwatch sw = new Stopwatch();
        public bool Execute()
        {
            bool result = true;

            bool b_do_execute = false;

            foreach (IGaltarixCaptureCommand command in _commands)
            {
                if (_doContinue || command.GetType() == typeof(CloseBatchCommand)
                        || command.GetType() == typeof(FinalizeMessageCommand))
                {
                    // After a failed step, everything is skipped until a FinalizeMessageCommand
                    // runs; its result is not counted, and normal execution resumes after it. For
                    // example, with Create, Import (fails), Close, Finalize: Close is skipped,
                    // Finalize runs, and Execute returns false.
                    if (b_do_execute)
                    {

                        // execute only finalize message
                        if (command.GetType() == typeof(FinalizeMessageCommand))
                        {
                            _logger.Info("Executing .... " + command.GetType().Name);
                            command.Execute();
                            b_do_execute = false;
                        }
                        continue;
                    }

                    bool stepResult = false;
                    _logger.Info("Executing .... " + command.GetType().Name);
                    if (command.GetType() == typeof(CreateBatchCommand))
                    {
                        sw.Start();
                    }
                    stepResult = command.Execute();
                    if (command.GetType() == typeof(CloseBatchCommand))
                    {
                        sw.Stop();
                        _logger.Info("Time elapsed between creating and closing batch :" + sw.ElapsedMilliseconds + " ms");
                        sw.Reset();
                    }

                    // The batch result is the AND of every step run outside skip mode, so one
                    // failed step makes Execute return false.
                    result &= stepResult;
                    if (!stepResult)
                    {
                        OnImportError(command.GetLastError());
                        // A failed ImportAttachmentsCommand still lowers the result but does not
                        // switch to skip mode, so the following commands run normally.
                        if (command.GetType() != typeof(ImportAttachmentsCommand))
                            {
                            b_do_execute = true;
                        }

                    }
                }


            }
            return result;
        }
    }
}
