#region AppArgs

namespace Galvira.AppBase
{
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// Class to parse arguments submitted through the command-line.
/// </summary>
public class AppArgs
{
	/// <summary>
	/// Initializes an instance of the AppArgs class.
	/// </summary>
	public AppArgs()
		: this(Environment.CommandLine)
	{
	}

	/// <summary>
	/// Initializes an instance of the AppArgs class.
	/// </summary>
	public AppArgs(string sCommandLine)
	{
		// Environment.CommandLine still holds the executable path, so the first token parsed
		// becomes Command and only later tokens become file arguments or options.
		m_sCommandLine = sCommandLine;
		m_vFileArgs = new List<string>();
		// Option names are matched case-insensitively, so "-Bool" and "-bool" share one entry and
		// a later occurrence overwrites an earlier one.
		m_vOptions = new Dictionary<string,object>(StringComparer.OrdinalIgnoreCase);

		// Parsing runs once here; the properties only read its results and never re-parse.
		_Parse();
	}
	/// <summary>
	/// The raw command-line.
	/// </summary>
	public string CommandLine
	{
		get
		{
			return m_sCommandLine;
		}
	}
	/// <summary>
	/// The command parsed from the command-line.
	/// </summary>
	public string Command
	{
		get
		{
			return m_sCommand;
		}
	}
	/// <summary>
	/// An array containing the file arguments parsed from the command-line.
	/// </summary>
	public string[] FileArgs
	{
		get
		{
			// A fresh copy is returned on each call, so callers cannot alter the parsed list.
			return m_vFileArgs.ToArray();
		}
	}
	/// <summary>
	/// Gets the value for an option parsed from the command-line.
	/// </summary>
	/// <param name="sOption">The option name, including any '-' prefix.</param>
	/// <returns>The value parsed for the option, either null, bool, or string.</returns>
	public object GetOption(string sOption)
	{
		object v;
		if(m_vOptions.TryGetValue(sOption,out v))
			return v;
		else
			return null;
	}
	/// <summary>
	/// Gets the string value for an option parsed from the command-line.
	/// </summary>
	/// <param name="sOption">The option name, including any '-' prefix.</param>
	/// <returns>The value parsed for the option, as a string, or null if the option was not specified with a value.</returns>
	public string GetStringOption(string sOption)
	{
		var v = GetOption(sOption);
		if(v == null)
			return null;
		if(v is string)
			return (string)v;
		// An option given without a value holds true rather than a string, so it reads as null
		// here.
		return null;
	}
	/// <summary>
	/// Gets the boolean value for an option parsed from the command-line.
	/// </summary>
	/// <param name="sOption">The option name, including any '-' prefix.</param>
	/// <returns>The value parsed for the option, as a boolean, or false if the option was not specified.</returns>
	public bool GetBoolOption(string sOption)
	{
		var v = GetOption(sOption);
		if(v == null)
			return false;
		// An option that took a value holds a string, so "-x 1" reads as false here even though it
		// was given.
		return (v is bool) ? (bool)v : false;
	}

	/// <summary>
	/// Used to exercise the command-line parser with sample command-lines.
	/// </summary>
	internal static void AssertTests()
	{
		var oArgs1 = new AppArgs("test \"hello\\\"there\" \"hello\\\\\"");
		var oArgs2 = new AppArgs("\"test\" \\\\host\\file\\path -bool -option1 1 -option2 \"-2\"");
	}
	/// <summary>
	/// Outputs to a string the raw command-line.
	/// </summary>
	public override string ToString()
	{
		return m_sCommandLine;
	}

	/// <summary>
	/// Parses a command-line of the form:
	/// Command FileArgs -Option1 OptionValue -Option2 ... -OptionN OptionValue
	/// </summary>
	private void _Parse()
	{
		var oToken = new StringBuilder();
		string sOption = null;

		Action<bool> __AddToken =	delegate(bool fInQuotes)
									{
										var sToken = oToken.ToString();
										oToken.Length = 0;

										//first arg is the command
										if(m_sCommand == null)
										{
											m_sCommand = sToken;
										}
										//all other args are FileArgs or Options
										else
										{
											//is it an option 
											//(in quotes never becomes an option, otherwise starts with '-')
											bool fOption = !fInQuotes && sToken.StartsWith("-");

											//are we expecting an option's value
											if(sOption == null)
											{
												//is it an option?
												if(fOption)
													sOption = sToken;
												//no, it's a FileArg
												else
													m_vFileArgs.Add(sToken);
											}
											//we are expecting an option's value
											else
											{
												//add the current option using true as a default value
												if(fOption)
												{
													// A new option arriving while one still waits for a
													// value marks the waiting one as a plain switch.
													m_vOptions[sOption] = true;
													sOption = sToken;
												}
												//add the current option now that we have its value
												else
												{
													// Whatever token follows an option becomes its
													// value, so "-a file" makes "file" the value of -a
													// rather than a file argument.
													m_vOptions[sOption] = sToken;
													sOption = null;
												}
											}
										}
									};

		const int exSpace = 0, exToken = 1, exQuotedToken = 2, exQuotedEscape = 3;
		int iState = exSpace;
		int cBackslashes = 0;
		// The loop runs one past the end, giving -1 as a sentinel so the last token is flushed
		// without a separate check.
		for(int iChar = 0; iChar <= m_sCommandLine.Length; ++iChar)
		{
			// -1 cannot clash with any char value, which are all 0 through 65535.
			int ch = (iChar < m_sCommandLine.Length) ? m_sCommandLine[iChar] : -1;
			switch(iState)
			{
				//eat any whitespace
				case exSpace:
				{
					//end of the command-line
					if(ch == -1)
						break;
					//start of a quoted token
					if(ch == '\"')
						iState = exQuotedToken;
					//eat any other whitespace
					else if(char.IsWhiteSpace((char)ch))
						break;
					//start of a token
					else
					{
						// A quote inside an unquoted token is kept literally; only a quote at the
						// start of a token opens a quoted token.
						oToken.Append((char)ch);
						iState = exToken;
					}
					break;
				}

				//parsing a token
				case exToken:
				{
					//whitespace or end of command-line terminates the current token
					if(ch == -1 || char.IsWhiteSpace((char)ch))
					{
						__AddToken(false);
						iState = exSpace;
					}
					//any other character becomes part of the current token
					else
						oToken.Append((char)ch);
					break;
				}

				//parsing a quoted token
				case exQuotedToken:
				{
					//end of command-line or trailing quote finishes off any preceding characters
					if(ch == -1 || ch == '\"')
					{
						// An unclosed quote still yields its token when the line ends, and a
						// closed empty pair "" yields an empty token.
						__AddToken(true);
						iState = exSpace;
					}
					//start of a quoted escape
					else if(ch == '\\')
					{
						//count the leading backslashes
						cBackslashes = 1;
						// Backslashes are held back by count, since their meaning depends on
						// whether a quote follows.
						iState = exQuotedEscape;
					}
					//all other characters are simply added to the current token
					else
						oToken.Append((char)ch);
					break;
				}

				//parsing a possible escaped quote
				case exQuotedEscape:
				{
					//extend current backslash count
					if(ch == '\\')
						cBackslashes++;
					//quote after backslashes, an odd number of backslashes escapes it
					else if(ch == '\"')
					{
						//even number of backslashes, the quote is not escaped and ends the token
						if( (cBackslashes & 1) == 0 )
						{
							//move escaped number of backslashes without looking for escapes
							oToken.Append('\\', cBackslashes >> 1);
							__AddToken(true);
							iState = exSpace;
						}
						//odd number of backslashes, the quote is escaped
						else
						{
							//move escaped number of backslashes and the escaped quote without looking for escapes
							oToken.Append('\\', cBackslashes >> 1);
							oToken.Append('\"');
							iState = exQuotedToken;
						}
					}
					//end of command-line finishes off the backslashes and any preceding characters
					else if(ch == -1)
					{
						oToken.Append('\\', cBackslashes);
						__AddToken(true);
						iState = exSpace;
					}
					//not an escaped quote
					else
					{
						//move backslashes without looking for escapes
						oToken.Append('\\', cBackslashes);
						oToken.Append((char)ch);
						iState = exQuotedToken;
					}
					break;
				}
			}
		}

		//catch the special case of an orphan option at the end of the command-line
		if(sOption != null)
		{
			// An option at the very end has no value to take, so it is recorded as a switch.
			m_vOptions[sOption] = true;
			sOption = null;
		}
	}

	private string				m_sCommandLine;
	private string				m_sCommand;
	private List<string>		m_vFileArgs = new List<string>();
	private Dictionary<string,object>	m_vOptions = new Dictionary<string,object>();
}
}

#endregion

#region AppLogging

namespace Galvira.AppBase
{
using System;
using System.IO;

/// <summary>
/// Class for capturing messages and exceptions into an application error log.
/// </summary>
public class AppLogging
{
	/// <summary>
	/// Initializes an instance of the AppLogging class.
	/// </summary>
	public AppLogging(string sDirectoryPath, string sAppBaseName, string sAppBuild)
	{
		m_sAppBuild = sAppBuild;

		// Creation can throw, for example on an invalid path or denied access; this is not caught
		// here.
		if(!Directory.Exists(sDirectoryPath))
			Directory.CreateDirectory(sDirectoryPath);

		// For a base name "App" the log file is "AppError.txt" in the given directory.
		m_sFileName = Path.Combine(sDirectoryPath,sAppBaseName + "Error.txt");
	}
	/// <summary>
	/// The error log filespec.
	/// </summary>
	public string FileName
	{
		get
		{
			return m_sFileName;
		}
	}
	/// <summary>
	/// Deletes the error log file.
	/// </summary>
	public void Delete()
	{
		// Failures, including a file still held open elsewhere, are ignored.
		try
		{
			File.Delete(m_sFileName);
		}
		catch
		{
		}
	}
	/// <summary>
	/// Appends an exception message to the error log.
	/// </summary>
	/// <param name="x">The exception.</param>
	/// <param name="sMessage">The user message describing the error.</param>
	public void Exception(Exception x, string sMessage)
	{
		var s = string.Format("Exception {0}\r\n",sMessage);
		s += x.ToString();

		Message(s);
	}
	/// <summary>
	/// Appends an exception message to the error log.
	/// </summary>
	/// <param name="x">The exception.</param>
	public void Exception(Exception x)
	{
		// This overload writes the exception type name as its header line instead of a caller
		// message.
		var s = x.GetType().FullName + CRLF;
		s += x.ToString();

		Message(s);
	}
	/// <summary>
	/// Appends a message to the error log.
	/// </summary>
	/// <param name="sMessage">The message to append.</param>
	public void Message(string sMessage)
	{
		StreamWriter oLog = null;
		try
		{
			// The "s" format gives a sortable local time such as 2000-01-31T13:45:00, with no time
			// zone.
			var s = "---------- " + DateTime.Now.ToString("s");
			if(!string.IsNullOrEmpty(m_sAppBuild))
				s += " " + m_sAppBuild;
			s += " ----------" + CRLF;
			s += sMessage + CRLF;

			// AppendText creates the file if needed and adds to its end, so entries pile up until
			// Delete is called.
			oLog = File.AppendText(m_sFileName);
			oLog.Write(s);
		}
		catch
		{
		}
		finally
		{
			if(oLog != null)
				oLog.Close();
		}
	}

	private string			m_sFileName;
	private string			m_sAppBuild;
	private const string	CRLF = "\r\n";
}
}
#endregion
