/*
 * Lets code report back to the application: status text, username text, device-count text, wait
 * and restored cursor, catastrophic and information messages, and device-name lookup by address.
 */
using System;
namespace Foundation.Interfaces
{
    public interface IApplicationFeedback
    {
        void SetStatus(String status);
        void UpdateUsernameText();
        void SetDeviceCountText(int onlineCount, int totalCount);
        void SetWaitCursor();
        void RestoreCursor();
        void DisplayCatastrophic(String catastrophicMessage, String caption);
        string GetDeviceName(UInt16 deviceAddress);
        void ShowInformation(String message, String title);
    }
}
