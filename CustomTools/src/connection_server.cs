/*
 * Runs one client connection to the chat server over an SSLProxyTcpClient. The constructor wraps
 * the socket's stream for reading and for buffered writing, then starts a background thread that
 * sends a ping line every five seconds. start launches a second thread whose run loop reads the
 * line-based protocol and hands each message to the owning chatserver. Both threads share the
 * socket and the streams. A failure on either side calls owner.logout and closes the socket, and
 * once the socket is closed the other thread's next read or write fails too. The ping loop also
 * depends on the static constants.ping flag and constants.mainsock.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using CustomTools;

public class connection_server
{
	
	
	public SSLProxyTcpClient socket;
	
	
	public System.IO.StreamReader reader;
	
	
	[DllImport("user32", CharSet=System.Runtime.InteropServices.CharSet.Auto )]
	public static extern int FindWindow (string lpClassName, string lpWindowName);
	[DllImport("user32", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
	public static extern int SendMessage (int hWnd, int Msg, int wParam, int lParam);
	
	public System.IO.StreamWriter ostream;
	
	
	public Thread thread;

	
	 
	
	public chatserver owner;

	
	 
	public void logout()
	{
		socket.Close();
		
		reader.Close();
		ostream.Close();
		
		
		
	}
	public virtual void  maintain()
	{
		// Only while this is the signed-in connection: after a sign-out and a new sign-in, an old
		// thread would ping its closed stream and sign the new session out.
		while (constants.ping == true && socket == constants.mainsock)
		{
			try
			{
				// The writer is buffered, so Flush is what actually sends the line; writing to a
				// closed socket throws and leads to the catch below.
				ostream.WriteLine("ping");
				ostream.Flush();
				try
				{
					Thread.Sleep(5000);
				}
				catch (System.Exception e)
				{
				}
			}
			catch (System.Exception e)
			{
				
				owner.logout();
				
				
				try
				{
					socket.Close();
				}
				catch (System.Exception)
				{
				}
				
				// Clearing the shared flag also stops every other ping loop at its next check.
				constants.ping = false;
				Console.Out.WriteLine("Ping disabled");
			}
		}
	}

	
	 
	public connection_server(ref SSLProxyTcpClient s, chatserver parent)
	{
		
		socket = null;
		thread = null;

		socket = s;
		owner = parent;
		// Any failure here is swallowed, which can leave reader, ostream or the ping thread unset.
		try
		{
			// The inner StreamReader's BaseStream is the socket's network stream itself, so reader
			// reads straight from the socket.
			reader = new StreamReader(new StreamReader(socket.GetStream()).BaseStream);
			ostream = new StreamWriter(new BufferedStream(socket.GetStream()));
			
			// Set before the thread starts so the loop condition can hold on its first check.
			constants.ping = true;
			
			Thread oThread = new Thread(new ThreadStart(maintain));
			oThread.Name = "Maintain (ping) Thread";
			oThread.Start();
		}
		catch (Exception e)
		{
		}
	}

	 
	public virtual void  start()
	{
		try
		{
			// A second call returns at once, so only one run thread ever reads the stream.
			if (thread != null)
				return;
			
			thread = new Thread(new ThreadStart(this.run));
			thread.Name = "connection Server.cs! Main Socket Run Function";
			thread.Start();
		}
		catch (Exception e)
		{
		}
	}
	public void  run()
	{
		try
		{
			string inputline;
			
			
			
			// Every if below tests the same line, and each branch reads its own following lines,
			// so the number and order of ReadLine calls must match what the server sends. At end
			// of stream ReadLine returns null and StartsWith throws, which ends the loop through
			// the catch.
			while (true)
			{
				// Display and process the network messages.
				inputline = reader.ReadLine();
				// Body lines are joined with no separator: messagestarts, Ann, 17, Hi, there,
				// messageends gives updaterecords("17", "Ann", "Hithere").
				if (inputline.StartsWith("messagestarts"))
				{
				  
					string visitorname = reader.ReadLine();
					string chat = "";
					
					string messageid = reader.ReadLine();
					string inputline2 = reader.ReadLine();
					while (!inputline2.StartsWith("messageends"))
					{
						chat = chat + inputline2;
						inputline2 = reader.ReadLine();
					}
					
					owner.updaterecords(messageid, visitorname, chat);
				}
				if (inputline.StartsWith("/help"))
				{
					inputline = "Help for " + constants.appname + ".More Commands Will Be available Soon";

				}
				
				if (inputline.StartsWith("contactonline"))
				{
					
					// C# evaluates arguments left to right, so these seven calls pass the next
					// seven lines in order.
					owner.inform_operator(reader.ReadLine(), reader.ReadLine(), reader.ReadLine(), reader.ReadLine(), reader.ReadLine(), reader.ReadLine(), reader.ReadLine());
				}
				
				if (inputline.StartsWith("typingnotification"))
				{
					owner.showtyping(reader.ReadLine(), reader.ReadLine());
				}
				
				if (inputline.StartsWith("typingendnotification"))
				{
					owner.showendtyping(reader.ReadLine(), reader.ReadLine());
				}
				
				if (inputline.StartsWith("/queuemanager"))
				{
					owner.updatequeue(reader.ReadLine());
				}
				
				if (inputline.StartsWith("endchat"))
				{
					owner.showafterchat(reader.ReadLine(), reader.ReadLine());
				}
				
				if (inputline.StartsWith("/duplicatelogin"))
				{
					constants.doconnect = false;
					
					
					owner.logout();
					System.Windows.Forms.MessageBox.Show(strings.duplicatelogin, strings.appname, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					
				}
				
				if (inputline.StartsWith("/changestatustoaway"))
				{
					owner.changestatustoaway();
				}
				
				if (inputline.StartsWith("initiatechat"))
				{
					
					string is_privatechat = null;
					is_privatechat = reader.ReadLine();
					
					string visitorname = reader.ReadLine();
				
					// The invitation gets ostream so that it can answer on this same connection.
					chatinvitation inv = new chatinvitation(is_privatechat, visitorname, ostream, owner);
					inv.start();
				}
				
				if (inputline.StartsWith("<opmessage>"))
				{
					
					System.String op_message = "";
					System.String readline = reader.ReadLine();
					// Unlike messagestarts, each line here keeps a newline, so the popup shows
					// them on separate lines.
					while (!readline.StartsWith("</opmessage>"))
					{
						op_message = op_message + readline + "\n";
						readline = reader.ReadLine();
					}
					
					owner.parent.fillOperator("<font size=\"2\" color=\"#000000\" face=\"Arial,Helvetica,Geneva,Swiss,SunSans-Regular\">" + op_message + "</font><br>");
					owner.parent.show_popup(op_message, "Operator Message", 0, true);
					new sound(constants.opmessage);
				}
				if (inputline.StartsWith("<operatoronline>"))
				{
					owner.parent.updatecontactsnow();
				}
				
				// Alert body lines are joined without separators, and the title and url lines come
				// after the end marker, not before it.
				if (inputline.StartsWith("systemalertstarts"))
				{
				  
					string alertcontent = "";
					string inputline2 = reader.ReadLine();
					while (!inputline2.StartsWith("systemalertends"))
					{
						alertcontent = alertcontent + inputline2;
						inputline2 = reader.ReadLine();
					}
					// Get the Alert Title message.
				 
					string title = reader.ReadLine();
					// Get the Alert URL
					string url = reader.ReadLine();
					alertthread al = new alertthread(alertcontent, url, title);
				}
			}
		}
		catch (Exception e)
		{
			// Any error, including the end of the stream, logs out, closes the socket and removes
			// it from the owner's socket list.
			owner.logout();
			try
			{
				socket.Close();
			}
			catch (System.Exception)
			{
				owner.logout();
			}
			
			owner.cleanupsocketarray(socket);
		}
	}

	public virtual void  chatinvitation()
	{
	}
}
