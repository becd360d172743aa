/*
 * Declares a three-state alert enum, with Off first and the default, and two form-lifecycle
 * delegate types.
 */
using System.Windows.Forms;
using System.Net.NetworkInformation;   // for NIC (Network Interface Card)
using Microsoft.Win32;
using CrystalDecisions.CrystalReports.Engine;
using Npgsql;

namespace BradeLix
{
    public enum AlertStatus { Off, Normal, Alert }

    public delegate void ApplicationCloseHandler(ApplicationCloseArgs e);
    public delegate void ClosedFormHandler();
}
