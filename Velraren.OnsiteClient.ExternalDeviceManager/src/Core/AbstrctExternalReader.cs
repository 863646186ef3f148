/*
 * Base class for a polled card reader. The constructor builds a disabled timer, StartMonitor and
 * StopMonitor switch it on and off, and each tick calls the subclass's Recived and passes any
 * non-null result to DataRecived subscribers. Subclasses report device status by assigning State,
 * which raises StateChanged only when the value actually changes. Ticks run on thread-pool threads
 * and share the instance lock, so a slow read causes later ticks to be skipped rather than
 * stacked. Read failures go to the external log instead of stopping the timer.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Enums;

namespace Velraren.OnsiteClient.ExternalDeviceManager.Core
{
    public abstract class AbstrctExternalReader : IExternalDevice, IDisposable
    {
          /// <summary>
          /// Starts as Unknown, so the first state other than Unknown that a subclass assigns
          /// raises StateChanged.
          /// </summary>
          private Velraren.OnsiteClient.AppInfrastructure.Enums.ExternalDeviceState _state = ExternalDeviceState.Unknown;

          public event EventHandler<ExternalStateChangedEventArgs> StateChanged;

          [DllImport("kernel32.dll", EntryPoint = "Beep")]
          private static extern int Beep(int dwFreq, int dwDuration);


          public abstract string DeviceName { get; }
          public abstract DeviceType DeviceType { get; }

          public Guid Id { get; private set; }

          public Velraren.OnsiteClient.AppInfrastructure.Enums.ExternalDeviceState State
          {
               get { return _state; }
               protected set
               {
                    // Assigning an equal value returns without an event, so subclasses may set the
                    // same state on every poll without flooding subscribers. The handler runs
                    // synchronously on the assigning thread.
                    if (_state != value)
                    {
                         ExternalDeviceState oldState = _state;
                         _state = value;
                         if (StateChanged != null && oldState != this._state)
                         {
                              StateChanged(this, new ExternalStateChangedEventArgs(oldState, this._state));
                         }
                    }
               }
          }

          public bool Started { get; protected set; }

          /// <summary>
          /// 读取设备数据线程
          /// </summary>
          protected readonly System.Timers.Timer MonitorThread;
          protected const long MonitorIntervalMilliseconds = 500L;

          /// <summary>
          /// The interval is in milliseconds and is applied as given. The timer stays disabled
          /// until StartMonitor, so subclasses can finish their own setup before the first Recived
          /// call.
          /// </summary>
          protected AbstrctExternalReader(long monitorIntervalMilliseconds)
          {
             this.Id = Guid.NewGuid();
               MonitorThread = new System.Timers.Timer();
               MonitorThread.Elapsed += _monitorThread_Elapsed;
               MonitorThread.Interval = monitorIntervalMilliseconds;
               MonitorThread.Enabled = false;
          }

        private bool _disposed;

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            MonitorThread.Dispose();
            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        ~AbstrctExternalReader()
        {
            Dispose(false);
        }


        /// <summary>
        /// A second call while running changes nothing, because Started mirrors the timer's Enabled
        /// flag.
        /// </summary>
        public virtual void StartMonitor()
        {
             if (!this.Started)
             {
                  this.Started = true;
                  this.MonitorThread.Enabled = this.Started;
             }
        }

        public virtual void StopMonitor()
        {
             if (this.Started)
             {
                  this.Started = false;
                  this.MonitorThread.Enabled = this.Started;
             }
        }

        private void _monitorThread_Elapsed(object sender, ElapsedEventArgs e)
        {
             // TryEnter does not wait. If the previous tick still holds the lock, for example
             // during a 700 ms read on a 500 ms interval, this tick is dropped instead of running
             // Recived concurrently.
             if (Monitor.TryEnter(this)) //避免可能的重叠
             {
                  try
                  {
                       object recivedData = this.Recived();
                       OnRecivedData(recivedData);
                  }
                  catch (Exception ex)
                  {
                       // Swallowing the exception here keeps the timer alive. Failures in Recived
                       // and in DataRecived handlers both end up here.
                       Logger.WriteLog(ex.ToString());
                  }
                  finally
                  {
                       Monitor.Exit(this);
                  }
             }
        }

        public event EventHandler<RecivedExternalDataEventArgs> DataRecived;

        /// <summary>
        /// A null from Recived means nothing was read this tick, so no event is raised.
        /// </summary>
        protected virtual void OnRecivedData(object data)
        {
             if (data != null && DataRecived != null)
             {
                  this.DataRecived(this, new RecivedExternalDataEventArgs(data));
             }
        }
        protected abstract object Recived();

        public void Beep(bool doBeep)
        {
            if (doBeep)
            {
                Console.Beep();
            }
        }


        public virtual string Descrption
        {
            get { return ""; }
        }
    }

    public class ExternalStateChangedEventArgs : EventArgs
    {
        public ExternalStateChangedEventArgs(ExternalDeviceState oldState, ExternalDeviceState newState)
            : this(oldState, newState, DateTime.Now)
        {

        }

        public ExternalStateChangedEventArgs(ExternalDeviceState oldState, ExternalDeviceState newState, DateTime changedTime)
        {
            this.OldState = oldState;
            this.NewState = newState;
            this.ChangedTime = changedTime;
        }

        public ExternalDeviceState OldState { get; private set; }

        public ExternalDeviceState NewState { get; private set; }

        public DateTime ChangedTime { get; private set; }
    }
}
