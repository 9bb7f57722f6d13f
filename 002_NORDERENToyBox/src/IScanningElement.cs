namespace NORDEREN.ToyBox
{
    /// <summary>
    /// An element that ScanningManager highlights in turn and starts or stops when chosen.
    /// </summary>
    public interface IScanningElement
    {
        bool Highlighted { get; set; }

        void Start();

        void Stop();
    }
}
