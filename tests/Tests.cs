/*
 * Starts the client and, once idle, sends a message to a local server, exiting 0 only if the reply
 * accepts it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

internal class Tests
{
  private static void Main()
  {
    Application.Idle += (sender, e) =>
    {
      // Indexes follow the order the form added its controls: message, send, reply, gateway.
      var controls = Application.OpenForms[0].Controls;
      controls[3].Text = "http://localhost:8443/";
      controls[0].Text = "MSH|^~\\&|||||||ADT^A01|T1";
      ((Button)controls[1]).PerformClick();
      Environment.Exit(controls[2].Text.Contains("MSA|AA|T1") ? 0 : 1);
    };
    Assembly.LoadFrom("HL7.NET_client.exe").EntryPoint.Invoke(null, null);
  }
}
