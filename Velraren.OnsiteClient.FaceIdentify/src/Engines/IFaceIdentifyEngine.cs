/*
 * Contract for a face identification engine. Callers start or stop it, can pause it for a while,
 * and pass in base64 image data flagged for identification or not. Results come back through
 * events, and the enum lists the possible outcomes.
 */
using System;
using System. 
    Drawing;
using System.Threading;
using System.Drawing.Imaging;

namespace Velraren.OnsiteClient.FaceIdentify.Engines
{
    public interface IFaceIdentifyEngine
    {
        void Start();

        void Stop();

        /// <summary>
        /// The pause length is given in seconds, and IsSuspended tells whether the engine is
        /// paused.
        /// </summary>
        void Suspend(double seconds);

        bool IsSuspended { get; }

        bool AutoCompressImage { get; set; }

        string GroupId { get; }

        void AddNew(string base64ImageData, bool isFaceIdentify);

        event EventHandler FaceIdentifying;

        event EventHandler<FaceIdentifyCompletedEventArgs> FaceIdentityCompleted;

        event EventHandler<ExtractFeatureCompletedEventArgs> ExtractFeatureCompleted;
    }

    public enum FaceIdentifyResultType
    {
        Success,
        FaceIsNot,
        FaceIdentifyFail,
        FaceException,
        Timeout,
        SignInFailed,
        FaceNoMatch
    }
}
