// Stand-in for ZK's fingerprint engine control (AxZKFPEngX, the ZKFinger SDK's ActiveX
// wrapper), which drives a USB fingerprint sensor and can't be had here. It keeps template
// caches, identifies by equal template strings and enrols with three presses; a caller puts
// a finger on the one attached sensor with AxZKFPEngX.PlaceFinger(template, quality).
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AxZKFPEngXControl
{
    public class AxZKFPEngX : Control
    {
        #region Atributos

        private static readonly List<AxZKFPEngX> _sensorEngines = new List<AxZKFPEngX>();

        private readonly Dictionary<int, SortedDictionary<int, string>> _caches = new Dictionary<int, SortedDictionary<int, string>>();
        private readonly List<string> _enrollPresses = new List<string>();
        private int _lastHandle;
        private string _template = string.Empty;

        #endregion

        #region Eventos

        public event EventHandler<IZKFPEngXEvents_OnEnrollEvent> OnEnroll;
        public event EventHandler<IZKFPEngXEvents_OnFeatureInfoEvent> OnFeatureInfo;
        public event EventHandler<IZKFPEngXEvents_OnImageReceivedEvent> OnImageReceived;
        public event EventHandler<IZKFPEngXEvents_OnCaptureEvent> OnCapture;
#pragma warning disable 67 // the sensor saves no files
        public event EventHandler<IZKFPEngXEvents_OnCaptureToFileEvent> OnCaptureToFile;
        public event EventHandler<IZKFPEngXEvents_OnEnrollToFileEvent> OnEnrollToFile;
#pragma warning restore 67
        public event EventHandler OnFingerLeaving;
        public event EventHandler OnFingerTouching;

        #endregion

        #region Sensor

        /// <summary>
        /// PlaceFinger exists only in this stub and takes the place of a real finger on the sensor:
        /// it presses every engine that has called InitEngine and not EndEngine.
        /// </summary>
        public static void PlaceFinger(string template, int quality)
        {
            foreach (AxZKFPEngX engine in _sensorEngines.ToArray())
            {
                engine.Press(template, quality);
            }
        }

        private void Press(string template, int quality)
        {
            OnFingerTouching?.Invoke(this, EventArgs.Empty);
            OnFeatureInfo?.Invoke(this, new IZKFPEngXEvents_OnFeatureInfoEvent(quality));
            OnImageReceived?.Invoke(this, new IZKFPEngXEvents_OnImageReceivedEvent());

            _template = template;
            if (IsRegister)
                _enrollPresses.Add(template);

            // Enrolment here always ends after three presses and succeeds only when the three
            // template strings are identical, whereas the ZKFinger engine compares fingerprints by
            // similarity.
            if (IsRegister && _enrollPresses.Count == 3)
            {
                IsRegister = false;
                OnEnroll?.Invoke(this, new IZKFPEngXEvents_OnEnrollEvent(_enrollPresses.TrueForAll(t => t == template)));
            }
            else
            {
                OnCapture?.Invoke(this, new IZKFPEngXEvents_OnCaptureEvent());
            }

            OnFingerLeaving?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Motor

        public bool IsRegister { get; private set; }

        public int InitEngine()
        {
            if (!_sensorEngines.Contains(this))
                _sensorEngines.Add(this);
            return 0;
        }

        public void EndEngine()
        {
            _sensorEngines.Remove(this);
            CancelEnroll();
        }

        public void BeginEnroll()
        {
            _enrollPresses.Clear();
            IsRegister = true;
        }

        public void CancelEnroll()
        {
            _enrollPresses.Clear();
            IsRegister = false;
        }

        public void CancelCapture()
        {
            // Each press is captured whole when it is placed: no capture is under way between presses.
        }

        public string GetTemplateAsString()
        {
            return _template;
        }

        #endregion

        #region Cache de templates

        public int CreateFPCacheDB()
        {
            _caches.Add(++_lastHandle, new SortedDictionary<int, string>());
            return _lastHandle;
        }

        public void FreeFPCacheDB(int fpcHandle)
        {
            _caches.Remove(fpcHandle);
        }

        public int AddRegTemplateStrToFPCacheDB(int fpcHandle, int FPID, string ASTemplate)
        {
            SortedDictionary<int, string> cache;
            if (string.IsNullOrEmpty(ASTemplate) || !_caches.TryGetValue(fpcHandle, out cache))
                return 0;

            cache[FPID] = ASTemplate;
            return 1;
        }

        public int RemoveRegTemplateFromFPCacheDB(int fpcHandle, int FPID)
        {
            SortedDictionary<int, string> cache;
            return _caches.TryGetValue(fpcHandle, out cache) && cache.Remove(FPID) ? 1 : 0;
        }

        public int IdentificationFromStrInFPCacheDB(int fpcHandle, string ASTemplate, ref int Score, ref int ProcessedFPNumber)
        {
            SortedDictionary<int, string> cache;
            Score = 0;
            ProcessedFPNumber = 0;
            if (!_caches.TryGetValue(fpcHandle, out cache))
                return -1;

            foreach (KeyValuePair<int, string> entry in cache)
            {
                ProcessedFPNumber++;
                // Only an identical template string matches here, with a fixed score of 100,
                // whereas the ZKFinger engine scores fingerprints by similarity.
                if (entry.Value == ASTemplate)
                {
                    Score = 100;
                    return entry.Key;
                }
            }
            return -1;
        }

        #endregion
    }

    public class IZKFPEngXEvents_OnEnrollEvent
    {
        public bool actionResult;

        public IZKFPEngXEvents_OnEnrollEvent(bool actionResult)
        {
            this.actionResult = actionResult;
        }
    }

    public class IZKFPEngXEvents_OnFeatureInfoEvent
    {
        public int aQuality;

        public IZKFPEngXEvents_OnFeatureInfoEvent(int aQuality)
        {
            this.aQuality = aQuality;
        }
    }

    public class IZKFPEngXEvents_OnImageReceivedEvent { }

    public class IZKFPEngXEvents_OnCaptureEvent { }

    public class IZKFPEngXEvents_OnCaptureToFileEvent { }

    public class IZKFPEngXEvents_OnEnrollToFileEvent { }
}
