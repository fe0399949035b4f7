namespace AlvaVio
{
    /// <summary>
    /// Liaison série des interfaces (au-dessus de System.IO.Ports.SerialPort).
    /// </summary>
    class SerialCOMM
    {
    }
}
