/*
 * Declares the shared vocabulary of the communication layer: delegate signatures for its events,
 * the direction of a transfer, and the contract a communication service offers. Through that
 * contract, callers subscribe to events for status, licence, module status, connection and failure
 * changes, and call methods that open and close the lines, send data and commands to modules and
 * collect errors per line.
 */
using System;
using System.Collections.Generic;
using JalvoNix.ELDARA;
using RALLARIO.LogFile;
using JalvoNix.Home.BaseClasses;

namespace JalvoNix.Home.Communication
{
    /// <summary>
    /// The direction tells whether a write or a read failed; the payload is passed untyped as
    /// object.
    /// </summary>
    public delegate void CommunicationFailedEventHandler(object sender, Module module, CommunicationDirections direction, object data);
    public delegate void EventReadHandler(object sender, long IdEvent);
    public delegate void ModuleEventHandler(object sender, Module module);
    public delegate void LicenceReadEventHandler(string serialNumber, int licence, int firmwareVersion, DeviceInfo.HardwareTypes hardwareType);
    public delegate void MessageEventHandler(object sender, string serialNumber);
    public delegate void ModuleStatusChangedEventHandler(int moduleId, DeviceStatus status);


    /// <summary>
    /// The explicit values 0 and 1 keep stored or cast numbers mapped to fixed directions.
    /// </summary>
    public enum CommunicationDirections
    {
        Write = 0,
        Read = 1
    }

    public interface ICommunicationServices
    {
        event EventHandler StatusChanged;
        event EventReadHandler EventRead;
        event LicenceReadEventHandler LicenceRead;
        event ModuleStatusChangedEventHandler ModuleStatusChanged;
        event EventHandler CommunicationRestartRequest;
        event EventHandler DatabaseConnectionLost;
        event CommunicationFailedEventHandler CommunicationFailed;
        event MessageEventHandler HiTDeviceConnected;
        event EventHandler LinesCreated;

        int CommandsCount { get; }

        /// <summary>
        /// Exposes the CommunicationLine objects, the type that RestartThread closes and reopens.
        /// </summary>
        List<CommunicationLine> Lines { get; }
        void Open(bool ballanceCommLoad, int keepLogFiles);
        void Close();
        void UploadAccessRights();
        void UploadSettings();
        void UploadDateTime();
        void OpenDoor(Module module);
        void OpenDoorWithCard(OpenDoorArgs args);
        void WriteMark();
        void RefreshStatus(Module module);
        void DownloadModuleSetting(Module module);
        List<string> GetErrors(Line line);        
    }

   
}
