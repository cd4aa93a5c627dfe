namespace RRPlugin {

    public class RRDolby {

        /// <summary>
        /// True when the device has Dolby audio processing.
        /// </summary>
        public bool IsAvailable() {
            return DeviceAudio.HasDolby;
        }
    }
}
