/*
 * Posts the typed message to the address in the top box and shows the server's reply below.
 */
using System.Net;
using System.Windows.Forms;

namespace HL7.NET_client
{
  internal class HL7Exchange : Form
  {
    public HL7Exchange()
    {
      var message = new TextBox { Multiline = true, Dock = DockStyle.Fill };
      var send = new Button { Text = "Send", Dock = DockStyle.Bottom };
      var reply = new TextBox { Multiline = true, Dock = DockStyle.Bottom };
      var gateway = new TextBox { Text = "https://hl7gateway.example/", Dock = DockStyle.Top };
      // The upload blocks the UI thread until the reply arrives.
      send.Click += (sender, e) => reply.Text = new WebClient().UploadString(gateway.Text, message.Text);
      Controls.AddRange(new Control[] { message, send, reply, gateway });
    }
  }
}
