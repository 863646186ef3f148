/*
 * Runs one action on a BackgroundWorker through a fluent setup. PreProcess, Process,
 * ProcessFailed, Completed and Finally store callbacks or attach handlers, and Run starts
 * everything. Process must come before Completed and Run, because both attach to the worker that
 * Process creates. During the work the host view's waiting layer is shown and hidden. A thrown
 * exception is recorded in a shared flag and sent to the failure callback or to the view. When the
 * worker completes, handlers run in the order they were attached, so a results action attached by
 * Completed before Run runs ahead of the Finally action that Run attaches.
 */
using System;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Views;
using System.ComponentModel;

namespace Velraren.OnsiteClient.Presenters
{
    /// <summary>
    /// 后台工作执行器
    /// </summary>
    public class BackWorkExecuter : IDisposable
    {
        public BackWorkExecuter()
        {
            this.Id = Guid.NewGuid();
        }

        /// <summary>
        /// With no host view, the waiting layer, progress reset and exception display are all
        /// skipped, and results run directly instead of through UiInvoke.
        /// </summary>
        public BackWorkExecuter(IViewBase hostView) : this()
        {
            _hostView = hostView;
        }

        #region  Properies

        public Guid Id { get; private set; }

        /// <summary>
        /// False until Process has created a worker.
        /// </summary>
        public bool IsBusy
        {
            get { return _worker != null && _worker.IsBusy; }
        }

        #endregion

        #region  Methods

        private void ShowWaiting()
        {
            if (_hostView != null)
            {
                _hostView.ShowWaiting();
                _lastShowWaittingTime = DateTime.Now;
            }

        }

        private void HideWaiting()
        {
            if (_hostView != null)
            {
                _hostView.HideWaiting();
            }
        }

        /// <summary>
        /// Resets the progress bar first. It then reports the exception to the ProcessFailed
        /// callback if one is set, and otherwise to the host view; with neither, the exception goes
        /// no further.
        /// </summary>
        private void HandleExecption(Exception e)
        {
            HideProgress();

            if (_processFailed != null)
            {
                _processFailed(e);
            }
            else if (_hostView != null)
            {
                _hostView.HandleException(e);
            }
        }

        /// <summary>
        /// 隐藏进度条
        /// </summary>
        private void HideProgress()
        {
            if (_hostView != null)
            {
                // Progress 100 with empty text and the true flag is how this class hides the bar.
                _hostView.ShowProgress(100, "", true);
            }
        }


        #endregion

        #region  Fields

        private BackgroundWorker _worker;
        private readonly IViewBase _hostView;
        private Action _finallyAction;
        private Action _preProcessAction;
        private readonly TimeSpan _waittingLayerMinIntervalTimeSpan = new TimeSpan(0, 0, 1);
        /// <summary>
        /// Set by the work when the process action throws and cleared by InnerPreProcess at each
        /// Run; the Completed handler reads it to decide whether to skip results.
        /// </summary>
        private bool _hasExecption;
        private Action<Exception> _processFailed;
        private DateTime _lastShowWaittingTime;
        /// <summary>
        /// Worker that already carries the Finally handler, so repeated Run calls on the same
        /// worker don't attach it a second time.
        /// </summary>
        private BackgroundWorker _finallySubscribedWorker;

        #endregion

        #region  Public Methods

        public BackWorkExecuter PreProcess(Action preProcessAction)
        {
            _preProcessAction = preProcessAction;
            return this;
        }

        /// <summary>
        /// Each call replaces the worker, so handlers attached by an earlier Completed call stay on
        /// the old worker.
        /// </summary>
        public BackWorkExecuter Process(Action processAction)
        {
            _worker = new BackgroundWorker();
            _worker.DoWork += (_, __) =>
            {
                ShowWaiting();
                Exception exception = null;

                try
                {
                    processAction();
                }
                catch (Exception exc)
                {
                    // Recorded before the finally block so the Completed handler can see the
                    // failure; the exception itself is reported only after the waiting layer is
                    // hidden.
                    _hasExecption = true;
                    exception = exc;
                }
                finally
                {
                    try
                    {
                        HideWaiting();

                        if (exception != null)
                            HandleExecption(exception);

                    }
                    catch (Exception exc)
                    {
                        // Catches failures from hiding the layer or from the failure handler
                        // itself, so they are reported through the same path instead of ending the
                        // work with an error.
                        HandleExecption(exc);
                    }
                }

            };

            return this;
        }

        public BackWorkExecuter ProcessFailed(Action<Exception> processFailed)
        {
            _processFailed = processFailed;
            return this;
        }

        public BackWorkExecuter Completed(Action processResultsAction, bool onExecptionStop = false)
        {
            _worker.RunWorkerCompleted += (_, __) =>
            {
                try
                {
                    // With onExecptionStop true, a failed process skips the results; by default
                    // results still run after a failure.
                    if (_hasExecption && onExecptionStop)
                        return;

                    if (_hostView != null)
                    {
                        // Results go through the view's UiInvoke so they can touch controls.
                        _hostView.UiInvoke(processResultsAction);
                    }
                    else
                    {
                        processResultsAction();
                    }
                }
                catch (Exception exc)
                {
                    HandleExecption(exc);
                }
            };

            return this;
        }

        public BackWorkExecuter Finally(Action finallyAction)
        {
            _finallyAction = finallyAction;
            return this;
        }


        public BackWorkExecuter Run()
        {
            // Example: the sequence Process, Finally, Run, Run attaches the finally handler once.
            // Calling Process again before Run creates a new worker, which then gets its own
            // handler.
            if (_finallyAction != null && _finallySubscribedWorker != _worker)
            {
                _finallySubscribedWorker = _worker;
                _worker.RunWorkerCompleted += (_, __) =>
                {
                    try
                    {
                        _finallyAction();
                    }
                    catch (Exception exc)
                    {
                        HandleExecption(exc);
                    }
                };
            }
            // Runs on the caller's thread before the worker starts, after clearing the failure
            // flag left by any earlier run.
            InnerPreProcess();
            _worker.RunWorkerAsync();

            return this;
        }

        private void InnerPreProcess()
        {
            _hasExecption = false;

            if (_preProcessAction != null)
                _preProcessAction();
        }

        #endregion

        public void Dispose()
        {
            if (_worker != null)
                _worker.Dispose();
        }
    }
}
