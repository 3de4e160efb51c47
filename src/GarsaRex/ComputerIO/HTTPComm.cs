/*
 * Serves one HTTP/1.0 exchange at a time over the first socket of the TCPComm socket list. Receive
 * accepts a pending connection and reads what has arrived into the receive buffer. ProcessRequest
 * then runs a byte-by-byte state machine that fills HTTPRequest with the method, URL, query
 * arguments, version, headers and body. Send answers on the same socket through SendResponse,
 * which picks a status and dispatches on the method: it serves a file under the web root, echoes
 * the text Send was given for a POST, or builds a 404 page, always writing headers before any
 * body. ParserState, HTTPRequest and HTTPResponse are shared between the two calls, so each Send
 * must follow the Receive it answers.
 */
using System;
using System.IO;
using System.Text;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Collections;

using Microsoft.Win32;

namespace GarsaRex.ComputerIO
{
    using Hashtable = System.Collections.Hashtable;

    /// <summary>
    /// Receive returns the number of bytes read and sets its string argument to the POST target
    /// without its leading slash, or to "HTTP" for anything else, so the caller can act on a POST's
    /// path.
    /// </summary>
    class HTTPComm : TCPComm
    {
        /// <summary>
        /// Where the parser stopped; SendResponse reads it afterwards and starts from 400 unless it
        /// reached RState.OK.
        /// </summary>
        RState ParserState;
        /// <summary>
        /// The request parsed by the last Receive; Args, Headers and BodyData are created by the
        /// parser only when that part of the request is reached.
        /// </summary>
        HTTPRequestStruct HTTPRequest;
        /// <summary>
        /// The response being assembled; its BodyIndex also serves as the write offset into
        /// HTTPRequest.BodyData while a request body is copied.
        /// </summary>
        HTTPResponseStruct HTTPResponse;
        /// <summary>
        /// Maps an int status code to the text after the version in the status line, e.g. 404 to
        /// "404 Not Found".
        /// </summary>
        Hashtable  respStatus;
		/// <summary>
		/// Maps a file extension, dot included, to a Content-type value; lookups are
		/// case-sensitive, so ".HTML" finds nothing.
		/// </summary>
		Hashtable  respContent;
        /// <summary>
        /// Must be set before a GET is served, since ProcessGet and IsUnderWebRoot build every path
        /// from it.
        /// </summary>
        string m_strWebRoot;

        // Initialize

        public string WebRoot
        {
            set { m_strWebRoot = value; }
        }

        public HTTPComm()
        {
            Interface = COMM_INTERFACE.HTTP;
            // Puts a null placeholder in slot 0, so Receive can test m_Socket[0] and later store
            // the accepted socket there.
            Socket socket = null;
			m_Socket.Add(socket);
            Port = 80;

            // The tables must exist before the first SendResponse indexes respStatus.
            InitHashtables();
        }

        /// <summary>
        /// Clears the request before each new parse; the strings start empty because the parser
        /// appends to them one character at a time.
        /// </summary>
        private void InitHTTPRequest()
        {
            HTTPRequest.Method  = "";
            HTTPRequest.URL     = "";
            HTTPRequest.Version = "";
            HTTPRequest.BodySize= 0;
            HTTPRequest.Execute = false;
        }

        /// <summary>
        /// Sends the response to the request read by the last Receive; strBuf is used only as the
        /// body of a POST reply. Any exception, from the socket or the file, is logged and
        /// swallowed, and the result is 1 either way.
        /// </summary>
        public override int Send(ref string strBuf)
        {
            try
            {
                SendResponse(ref strBuf);
            }
            catch (Exception ex)
            {
                GlobalMethods.LogException(ex);
            }

            return 1;
        }

        /// <summary>
        /// Returns -1 when no connection is waiting or a socket error drops it, 0 when the peer had
        /// nothing more to send and the socket was closed, and otherwise the number of bytes read.
        /// </summary>
        public override int  Receive(ref string strBuf)
        {
			// Slot 0 holds at most one client; a new connection is accepted only once the previous
			// one is gone or no longer connected.
			if(m_Socket[0] == null||!m_Socket[0].Connected)
			{
				// Pending is a non-blocking check, so with nothing waiting the call returns at
				// once instead of blocking in AcceptSocket.
				if(!m_Listener.Pending())
				{
					return -1;
				}
			  m_Socket[0] = m_Listener.AcceptSocket();
              // Wait for data
              int count =0;
              // Polls every 50 ms, at most 100 times, so a fresh connection gets up to about 5
              // seconds for its request to arrive.
              do
              {
                  System.Threading.Thread.Sleep(50);
                  count++;
              }while(m_Socket[0].Available == 0&&count < 100);
			}

            int size;
            int numReceived = 0;

            //0. Check for connection
            //   Connection
            if ( m_Socket[0].Connected == true )
            {
                //1. Check for available data
                //   Data Available
                try
                {
                    // A connected socket with nothing available is taken to mean the peer has
                    // finished, so it is shut down and closed below.
                    if ( m_Socket[0].Available > 0 )
                    {
                        //2. Read Request
                        InitHTTPRequest();
                        // The body copy offset and the parser state restart for each new request.
                        HTTPResponse.BodyIndex = 0;
                        ParserState = RState.METHOD;
                        // Reads until the socket reports nothing more buffered or m_chRecvBuff is
                        // full; bytes beyond the buffer length stay unread, and a request still
                        // arriving is parsed only as far as it got.
                        do
                        {
                            size = m_Socket[0].Receive(m_chRecvBuff, numReceived, m_chRecvBuff.Length - numReceived, SocketFlags.None);
                            numReceived += size;
                        } while (m_Socket[0].Available > 0 && numReceived < m_chRecvBuff.Length);
                        //      Process Request
                        ProcessRequest(numReceived);
                    }
                    else
                    {
                        //2. Shut it down
                        m_Socket[0].Shutdown(SocketShutdown.Both);
                        m_Socket[0].Close();
                    }
                }
                catch ( SocketException )
                {
                    // On a socket error the connection is dropped, and -1 tells the caller nothing
                    // was read.
                    m_Socket[0].Shutdown(SocketShutdown.Both);
                    m_Socket[0].Close();
                    return -1;
                }
            }
            else
            {
                // Connection force close
                m_Socket[0].Close();
            }

            // For a POST with a path, e.g. "POST /cmd HTTP/1.0", strBuf becomes "cmd"; the parser
            // has already URL-decoded the path.
            if (numReceived > 0 && HTTPRequest.Method == "POST" && HTTPRequest.URL.Length > 0 )
            {
                // Remove leading '/'
                if ( HTTPRequest.URL[0] == '/' )
                {
                    HTTPRequest.URL = HTTPRequest.URL.Remove(0, 1);
                }
                strBuf = HTTPRequest.URL;
            }
            else
            {
                strBuf = "HTTP";
            }

            return numReceived;
        }

        /// <summary>
        /// Parses numReceived bytes of m_chRecvBuff in one pass; each state consumes one byte, or a
        /// whole body chunk, and moves on at its delimiter. Example: "GET /a?x=1&amp;x=2
        /// HTTP/1.0\r\n\r\n" gives Method GET, URL /a, Args[x] = "1, 2", Version HTTP/1.0 and no
        /// headers, and ends in OK. If the bytes run out first, ParserState stays where it stopped.
        /// </summary>
        private void ProcessRequest(int numReceived)
        {
            // strPart2 collects the current key (a query name or a header name) and strPart1
            // collects its value.
            string  strPart1 = "";
           string  strPart2 = "";
            int     i=0;
 
            do{
            switch (ParserState)
            {
                case RState.METHOD:
                    if ( m_chRecvBuff[i] != ' ' )
                    {
                        HTTPRequest.Method += (char) m_chRecvBuff[i++];
                    }
                    else
                    {
                        i++;
                        ParserState = RState.URL;
                    }
                    break;
                case RState.URL:
                    // A '?' ends the path, so URL keeps only the part before it, and Args exists
                    // only when a query is present.
                    if ( m_chRecvBuff[i] == '?' )
                    {
                        // Start parsing URL parameters
                        i++;
                        strPart2 = "";
                        HTTPRequest.Execute = true;
                        HTTPRequest.Args = new Hashtable();
                        ParserState = RState.URLPARM;
                    }
                    else
                    if ( m_chRecvBuff[i] != ' ' )
                    {
                        HTTPRequest.URL += (char) m_chRecvBuff[i++];
                    }
                    else
                    {
                        i++;
                        // The path is decoded only once it is complete, so an encoded space (%20
                        // or +) never ends it early.
                        HTTPRequest.URL = UrlDecode(HTTPRequest.URL);
                        ParserState = RState.VERSION;
                    }
                    break;
                case RState.URLPARM:
                    if ( m_chRecvBuff[i] == '=' )
                    {
                        i++;
                        strPart1 = "";
                        ParserState = RState.URLVALUE;
                    }
                    else
                    if ( m_chRecvBuff[i] == ' ' )
                    {
                        i++;
                        HTTPRequest.URL = UrlDecode(HTTPRequest.URL);
                        ParserState = RState.VERSION;
                    }
                    else
                    {
                        strPart2 += (char) m_chRecvBuff[i++];
                    }
                    break;
                case RState.URLVALUE:
                    if ( m_chRecvBuff[i] == '&' )
                    {
                        i++;
                        strPart2 = UrlDecode(strPart2);
                        strPart1 = UrlDecode(strPart1);
                        // A repeated query name joins its values with ", " instead of overwriting,
                        // so x=1&x=2 gives "1, 2".
                        HTTPRequest.Args[strPart2] = ((HTTPRequest.Args[strPart2] != null) ? HTTPRequest.Args[strPart2] + ", " + strPart1 : strPart1);
                        strPart2 = "";
                        ParserState = RState.URLPARM;
                    }
                    else
                    if ( m_chRecvBuff[i] == ' ' )
                    {
                        i++;
                        strPart2 = UrlDecode(strPart2);
                        strPart1 = UrlDecode(strPart1);
                        // The space before the version also ends the last pair, which is stored
                        // the same way.
                        HTTPRequest.Args[strPart2] = ((HTTPRequest.Args[strPart2] != null) ? HTTPRequest.Args[strPart2] + ", " + strPart1 : strPart1);
                        HTTPRequest.URL = UrlDecode(HTTPRequest.URL);
                        ParserState = RState.VERSION;
                    }
                    else
                    {
                        strPart1 += (char) m_chRecvBuff[i++];
                    }
                    break;
                case RState.VERSION:
                    // CR is skipped and LF ends the line, so both CRLF and bare LF line endings
                    // are accepted.
                    if (m_chRecvBuff[i] == 13)
                    {
                        i++;
                    }
                    else
                    if (m_chRecvBuff[i] != 10)
                    {
                        HTTPRequest.Version += (char)m_chRecvBuff[i++];
                    }
                    else
                    {
                        i++;
                        strPart2 = "";
                        HTTPRequest.Headers = new Hashtable();
                        ParserState = RState.HEADERKEY;
                    }
                    break;
                case RState.HEADERKEY:
                    if (m_chRecvBuff[i] == 13)
                    {
                        i++;
                    }
                    else
                    if (m_chRecvBuff[i] == 10)
                    {
                        // An LF while a key is being read marks the blank line that ends the
                        // headers. With a Content-Length header the parser switches to copying a
                        // body of that size; without one the request is complete.
                        i++;
                        if (HTTPRequest.Headers["Content-Length"] != null)
                        {
                            // A non-numeric Content-Length makes Convert.ToInt32 throw
                            // FormatException.
                            HTTPRequest.BodySize = Convert.ToInt32(HTTPRequest.Headers["Content-Length"]);
                            HTTPRequest.BodyData = new byte[HTTPRequest.BodySize];
                            ParserState = RState.BODY;
                        }
                        else
                        {
                            ParserState = RState.OK;
                        }
                    }
                    else
                    if (m_chRecvBuff[i] == ':')
                    {
                        i++;
                    }
                    else
                    if (m_chRecvBuff[i] != ' ')
                    {
                        strPart2 += (char)m_chRecvBuff[i++];
                    }
                    else
                    {
                        i++;
                        strPart1 = "";
                        ParserState = RState.HEADERVALUE;
                    }
                    break;
                case RState.HEADERVALUE:
                    if (m_chRecvBuff[i] == 13)
                    {
                        i++;
                    }
                    else
                    if (m_chRecvBuff[i] != 10)
                    {
                        strPart1 += (char)m_chRecvBuff[i++];
                    }
                    else
                    {
                        i++;
                        // Hashtable.Add throws ArgumentException when a header name repeats.
                        HTTPRequest.Headers.Add(strPart2, strPart1);
                        strPart2 = "";
                        ParserState = RState.HEADERKEY;
                    }
                    break;
                case RState.BODY:
                    // Copies what remains of this read, capped by the bytes still owed. For
                    // example, Content-Length 10 with 6 body bytes received copies 6 and stays in
                    // BODY.
                    int chunk = Math.Min(numReceived - i, HTTPRequest.BodySize - HTTPResponse.BodyIndex);
                    Array.Copy(m_chRecvBuff, i, HTTPRequest.BodyData, HTTPResponse.BodyIndex, chunk);
                    HTTPResponse.BodyIndex += chunk;
                    i = numReceived;
                    if ( HTTPRequest.BodySize <= HTTPResponse.BodyIndex )
                    {
                        ParserState = RState.OK;
                    }
                    break;
                // Anything after a complete request is ignored.
                case RState.OK:
                    i = numReceived;
                    break;
             }
            }while(i < numReceived);
        }
		/// <summary>
		/// Sends the status line from respStatus, then the header table, a blank line and the body.
		/// The 400/200 choice below is only a starting value: ProcessPost sets 200 and
		/// ProcessUnknown sets 404, so 400 survives only for a GET whose file was found.
		/// </summary>
		private void SendResponse(ref string post_data)
        {
            string strBuf;

            HTTPResponse.version = "HTTP/1.0";
            if ( ParserState != RState.OK )
            {
                HTTPResponse.status=400;
            }
            else
            {
                HTTPResponse.status=200; 
            }
            HTTPResponse.Headers = new Hashtable();
            HTTPResponse.Headers.Add("Server","Zalverel 8200");
            // The "r" pattern gives the RFC 1123 date form used in HTTP headers.
            HTTPResponse.Headers.Add("Date", DateTime.Now.ToString("r"));


            if (HTTPRequest.Method == "GET")
            {
                ProcessGet();
            }
            else
            if (HTTPRequest.Method == "POST")
            {
                ProcessPost(ref post_data);
            }
            else
            {
                ProcessUnknown();

            }

          // respStatus is indexed by the boxed int status; a code missing from the table would
          // leave the text after the version empty.
          strBuf = HTTPResponse.version + " " + respStatus[HTTPResponse.status] + "\r\n";

           foreach (System.Collections.DictionaryEntry de in HTTPResponse.Headers)
           {
               strBuf += de.Key + ": " + de.Value + "\r\n";
            }

            strBuf += "\r\n";
            byte[] bufHeaders = Encoding.ASCII.GetBytes(strBuf);

            // A non-empty path means ProcessGet found a file to stream; otherwise the reply is the
            // headers plus any BodyData.
            if ( HTTPResponse.path != "" )
            {
                int count;
                using (System.IO.FileStream fs = new System.IO.FileStream(HTTPResponse.path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                {
                    int numPackets = 0;
                    // The file is sent in reads the size of m_chSendBuff; the headers and any
                    // pending BodyData go out just before the first chunk.
                    while ((count = fs.Read(m_chSendBuff, 0, m_chSendBuff.Length)) > 0)
                    {
                        if ( numPackets == 0 )
                        {
                            m_Socket[0].Send(bufHeaders, 0, bufHeaders.Length, SocketFlags.None);
                            if (HTTPResponse.BodyData != null)
                            {
                                m_Socket[0].Send(HTTPResponse.BodyData, 0, HTTPResponse.BodyData.Length, SocketFlags.None);
                                // Cleared after sending, so a later reply does not resend it.
                                HTTPResponse.BodyData = null;
                            }
                        }
                        m_Socket[0].Send(m_chSendBuff, 0, count, SocketFlags.None);
                        numPackets++;
                    }
                    fs.Close();
                }
            }
            else
            {
                m_Socket[0].Send(bufHeaders, 0, bufHeaders.Length, SocketFlags.None);
                if (HTTPResponse.BodyData != null)
                {
                    m_Socket[0].Send(HTTPResponse.BodyData, 0, HTTPResponse.BodyData.Length, SocketFlags.None);
                    HTTPResponse.BodyData = null;
                }
            }
        }

        /// <summary>
        /// Maps the URL onto a file under the web root, swapping '/' for '\'. A directory is served
        /// through its fixed default page, and anything missing or outside the root becomes the 404
        /// page. On success it sets Content-type from the extension and leaves HTTPResponse.path
        /// for SendResponse to stream.
        /// </summary>
        private void ProcessGet()
        {
            string path;
                
            path = m_strWebRoot + "\\";
            // Cleared first, so every early return leaves no stale path from an earlier request.
            HTTPResponse.path = "";

            if ( HTTPRequest.URL != "/" )
            {
                path += HTTPRequest.URL.Replace("/", "\\");
            }
            // Runs before Directory.Exists and File.Exists, so a path that resolves outside the
            // root gets the 404 reply whatever exists there.
            if (!IsUnderWebRoot(path))
            {
                ProcessUnknown();
                return;
            }
            if (Directory.Exists(path))
            {
                if (File.Exists(path + "8200.html"))
                {
                    path += "8200.html";
                }
                else
                {
                    // Tried a directory and no defaults
                    ProcessUnknown();
                    return;
                }
            }
            if (File.Exists(path))
            {
                string temp = (string) respContent[Path.GetExtension(path)];
                if (temp != "")
                {
                    HTTPResponse.Headers["Content-type"] = temp;
                }
                HTTPResponse.path = path;
            }
            else
            {
                ProcessUnknown();
            }
        }

        /// <summary>
        /// Resolves both paths with Path.GetFullPath, which folds ".." segments, then compares them
        /// by case-insensitive prefix. Example: with root C:\web, "C:\web\..\x.txt" resolves to
        /// C:\x.txt and fails. The trailing backslash on the root keeps C:\webx from matching. Any
        /// exception from GetFullPath, such as one for an illegal character, counts as outside.
        /// </summary>
        private bool IsUnderWebRoot(string path)
        {
            try
            {
                string root = Path.GetFullPath(m_strWebRoot + "\\");
                string full = Path.GetFullPath(path);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Echoes the caller's text back as an ASCII body with a 200 status and no file to stream.
        /// </summary>
        private void ProcessPost(ref string post_data)
        {
            HTTPResponse.path = "";
            HTTPResponse.status = 200;
            HTTPResponse.Headers["Content-Length"] = post_data.Length.ToString();
            HTTPResponse.BodyData = Encoding.ASCII.GetBytes(post_data);
        }

        /// <summary>
        /// Turns any reply into a 404 with a small fixed HTML page as its body; clearing path makes
        /// SendResponse send only the headers and this body.
        /// </summary>
        private void ProcessUnknown()
        {
            string strBuf;

            HTTPResponse.path = "";
            HTTPResponse.status = 404;

            strBuf  = "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">\n";

            strBuf += "<HTML><HEAD>\n";
            strBuf += "<META http-equiv=Content-Type content=\"text/html; charset=windows-1252\">\n";
            strBuf += "</HEAD>\n";

            strBuf += "<BODY>Quoth the server, \"404.\"</BODY></HTML>\n";

            HTTPResponse.BodyData = Encoding.ASCII.GetBytes(strBuf);
        }

 
		/// <summary>
		/// Fills both lookup tables once, from the constructor.
		/// </summary>
		private void InitHashtables()
		{
			// HTTP Codes
			respStatus = new Hashtable();
			respStatus.Add(200,"200 OK");
			respStatus.Add(201,"201 Created");
			respStatus.Add(202,"202 Accepted");
			respStatus.Add(204,"204 No Content");
			respStatus.Add(301,"301 Moved Permanently");
			respStatus.Add(302,"302 Redirection");
			respStatus.Add(304,"304 Not Modified");
			respStatus.Add(400,"400 Bad Request");
			respStatus.Add(401,"401 Unauthorized");
			respStatus.Add(403,"403 Forbidden");
			respStatus.Add(404,"404 Not Found");
			respStatus.Add(500,"500 Internal Server Error");
			respStatus.Add(501,"501 Not Implemented");
			respStatus.Add(502,"502 Bad Gateway");
			respStatus.Add(503,"503 Service Unavailable");
 
			// Content Types
			respContent = new Hashtable();
			respContent.Add(".html","text/html");
			respContent.Add(".htm","text/html");
			respContent.Add(".jpg","image/jpeg");
			respContent.Add(".jpeg","image/jpeg");
			respContent.Add(".gif","image/gif");
			respContent.Add(".png","image/png");
 		}

        /// <summary>
        /// Decodes '+' to a space and a fixed set of %XX escapes, accepting hex letters in either
        /// case; any other escape is left as it is, and null returns null. Example: "a+b%2Fc%3d1"
        /// becomes "a b/c=1".
        /// </summary>
        private static String UrlDecode(String safeURL)
        {
            if (safeURL == null)
                return null;

            String sReturn = safeURL;
            sReturn = sReturn.Replace('+', ' '); 

            sReturn = sReturn.Replace("%20", " "); //20 - space
            sReturn = sReturn.Replace("%21", "!"); //21 - exclamation mark
            sReturn = sReturn.Replace("%22", "\"");//22 - straight double quotation mark
            sReturn = sReturn.Replace("%23", "#"); //23 - hash (number) sign
            sReturn = sReturn.Replace("%24", "$"); //24 - dollar sign
            sReturn = sReturn.Replace("%25", "%"); //25 - percent sign
            sReturn = sReturn.Replace("%26", "&"); //26 - ampersand
            sReturn = sReturn.Replace("%27", "'"); //27 - straight single quotation mark
            sReturn = sReturn.Replace("%28", "("); //28 - left parenthesis
            sReturn = sReturn.Replace("%29", ")"); //29 - right parenthesis
            sReturn = sReturn.Replace("%2a", "*");
            sReturn = sReturn.Replace("%2b", "+"); //2B - plus sign
            sReturn = sReturn.Replace("%2c", ",");
            sReturn = sReturn.Replace("%2d", "-");
            sReturn = sReturn.Replace("%2e", "."); //2E - full stop
            sReturn = sReturn.Replace("%2f", "/"); //2F - slash
            sReturn = sReturn.Replace("%2A", "*");
            sReturn = sReturn.Replace("%2B", "+"); //2B - plus sign
            sReturn = sReturn.Replace("%2C", ",");
            sReturn = sReturn.Replace("%2D", "-");
            sReturn = sReturn.Replace("%2E", "."); //2E - full stop
            sReturn = sReturn.Replace("%2F", "/"); //2F - slash

            sReturn = sReturn.Replace("%3c", "<");
            sReturn = sReturn.Replace("%3d", "="); //3D - equals sign
            sReturn = sReturn.Replace("%3e", ">");
            sReturn = sReturn.Replace("%3f", "?"); //3F - question mark
            sReturn = sReturn.Replace("%3C", "<");
            sReturn = sReturn.Replace("%3D", "="); //3D - equals sign
            sReturn = sReturn.Replace("%3E", ">");
            sReturn = sReturn.Replace("%3F", "?"); //3F - question mark
            sReturn = sReturn.Replace("%40", "@"); //40 - commercial at
            return sReturn;
        }

        private static String UrlEncode(String safeURL)
        {
 
         if (safeURL == null)
             return null;

             String sReturn = safeURL;

             sReturn = sReturn.Replace(' ', '+');

             sReturn = sReturn.Replace(" ", "%20"); //20 - space
             sReturn = sReturn.Replace("!", "%21"); //21 - exclamation mark
             sReturn = sReturn.Replace("\"", "%22"); //22 - straight double quotation mark
             sReturn = sReturn.Replace("#", "%23"); //23 - hash (number) sign
             sReturn = sReturn.Replace("$", "%24"); //24 - dollar sign
             sReturn = sReturn.Replace("%", "%25"); //25 - percent sign
             sReturn = sReturn.Replace("&", "%26"); //26 - ampersand
             sReturn = sReturn.Replace("'", "%27"); //27 - straight single quotation mark
             sReturn = sReturn.Replace("(", "%28"); //28 - left parenthesis
             sReturn = sReturn.Replace(")", "%29"); //29 - right parenthesis
             sReturn = sReturn.Replace("*", "%2a"); //2A - asterisk
             sReturn = sReturn.Replace("+", "%2b"); //2B - plus sign
             sReturn = sReturn.Replace(",", "%2c"); //2C - comma
             sReturn = sReturn.Replace("-", "%2d"); //2D - hyphen
             sReturn = sReturn.Replace(".", "%2e"); //2E - full stop
             sReturn = sReturn.Replace("/", "%2f"); //2F - slash
             sReturn = sReturn.Replace("*", "%2A"); //2A - asterisk
             sReturn = sReturn.Replace("+", "%2B"); //2B - plus sign
             sReturn = sReturn.Replace(",", "%2C"); //2C - comma
             sReturn = sReturn.Replace("-", "%2D"); //2D - hyphen
             sReturn = sReturn.Replace(".", "%2E"); //2E - full stop
             sReturn = sReturn.Replace("/", "%2F"); //2F - slash
             sReturn = sReturn.Replace("<", "%3c"); //3C - less-than sign
             sReturn = sReturn.Replace("=", "%3d"); //3D - equals sign
             sReturn = sReturn.Replace(">", "%3e"); //3E - greater-than sign
             sReturn = sReturn.Replace("?", "%3f"); //3F - question mark
             sReturn = sReturn.Replace("<", "%3C"); //3C - less-than sign
             sReturn = sReturn.Replace("=", "%3D"); //3D - equals sign
             sReturn = sReturn.Replace(">", "%3E"); //3E - greater-than sign
             sReturn = sReturn.Replace("?", "%3F"); //3F - question mark
             sReturn = sReturn.Replace("@", "%40"); //40 - commercial at
             return sReturn;
        }
    }
}
