/*
 * Describes one byte-level test: a TX byte string, a C# expression over the TX and RX bytes, and
 * an inclusive Minimum..Maximum range. Assigning RxData (directly or through RxBytesString)
 * compiles and runs the expression at once, then sets Result, Status and ErrorMessage. So
 * Expression, Minimum, Maximum and TxData must be set before RX data arrives. ToString and
 * TryParse convert a test to and from a quoted, comma-separated line.
 */
namespace JalvoNix.ELDARA
{
	public class Test
	{
		/// <summary>
		/// Raw bytes handed to the expression as `tx`. Setting them does not re-run the evaluation;
		/// only an RxData assignment does.
		/// </summary>
		public byte[] TxData
		{
			get 
			{ 
				return this._txData; 
			 }
			set 
			{
				this._txData = value;
			}
		}

		public byte[] RxData
		{
			get { return this._rxData; }
			// Every assignment re-evaluates. Null resets Status to Unknown, and an empty
			// Expression yields Error. Any exception thrown while compiling or invoking is caught
			// here and turned into Error with the exception message.
			set
			{
				try
				{
					this._rxData = value;

					if (value == null)
					{
						this._status = Statuses.Unknown;
						this._errorMessage = string.Empty;
					}
					else
					{
						if (string.IsNullOrEmpty(this._expression))
						{
							this._status = Statuses.Error;
							this._errorMessage = "Expression is empty.";
						}
						else
						{
							this._errorMessage = string.Empty;
							// The return value is discarded because Eval stores Result and Status
							// on the instance itself.
							Eval(this.Expression, new object[] { this._txData, this._rxData });
						}
					}
				}
				catch (System.Exception ex)
				{
					this._status = Statuses.Error;
					this._result = null;
					this._errorMessage = ex.Message;
				}
			}
		}

		public string TxBytesString
		{
			get
			{
				return this._txData == null ? string.Empty : System.BitConverter.ToString(this._txData);
			}
			set
			{
				try 
				{
					// Expects dash-separated hex pairs as produced by BitConverter.ToString, so
					// "0A-FF" becomes { 0x0A, 0xFF }.
					this._txData = Test.GetBytes(value).ToArray();
				}
				catch 
				{
					throw;
				}
			}
		}

		public string RxBytesString
		{
			get
			{
				return this._rxData == null ? string.Empty : System.BitConverter.ToString(this._rxData);
			}
			set
			{
				try 
				{
					// An empty or null string clears RX data, which puts Status back to Unknown
					// rather than evaluating.
					if (string.IsNullOrEmpty(value))
						this.RxData = null;
					else
						this.RxData = Test.GetBytes(value).ToArray();
				}
				catch 
				{
					throw;
				}
			}
		}

		public string Description
		{
			get { return this._description; }
			set { this._description = value; }
		}

		public string ErrorMessage
		{
			get { return this._errorMessage; }
			set { this._errorMessage = value; }
		}

		public string Expression
		{
			get { return this._expression; }
			set { this._expression = value; }
		}

		public float? Result
		{
			get { return this._result; }
		}

		public float Minimum
		{
			get { return this._minimum; }
			set { this._minimum = value; }
		}

		public float Maximum
		{
			get { return this._maximum; }
			set { this._maximum = value; }
		}

		public Statuses Status
		{
			get { return this._status; }
		}

		public int DelayAfter
		{
			get { return this._delayAfter; }
			set { this._delayAfter = value; }
		}

		/// <summary>
		/// Writes six quoted fields: description, TX hex, expression, minimum, maximum and delay.
		/// Only the description has its quotes doubled, and the numbers use the invariant culture
		/// so TryParse can read them back.
		/// </summary>
		public override string ToString()
		{
			return string.Format("\"{0}\",\"{1}\",\"{2}\",\"{3}\",\"{4}\",\"{5}\""	, 
				this._description.Replace("\"", "\"\"")
				, this.TxBytesString
				, this._expression
				, this._minimum.ToString(System.Globalization.CultureInfo.InvariantCulture)
				, this._maximum.ToString(System.Globalization.CultureInfo.InvariantCulture)
				, this._delayAfter.ToString()
														);
		}

		/// <summary>
		/// The out parameter always receives a new Test, even when false is returned. Any parse
		/// exception also yields false.
		/// </summary>
		public static bool TryParse(string value, out Test test)
		{
			test = new Test();
			
			try
			{
				// Splitting on the quote-comma-quote sequence leaves a leading quote on the first
				// field and a trailing quote on the last, which the next two lines strip.
				string[] splitted = value.Split(_delimiter, System.StringSplitOptions.None);
				
				if (splitted.Length >= 5)
				{
					splitted[0] = splitted[0].Substring(1, splitted[0].Length - 1);
					splitted[splitted.Length - 1] = splitted[splitted.Length - 1].Substring(0, splitted[splitted.Length - 1].Length - 1);

					for (int i = 0; i < splitted.Length; i++)
						splitted[i] = splitted[i].Replace("\"\"", "\"");
					
					test.Description = splitted[0];
					test.TxBytesString = splitted[1];
					test.Expression = splitted[2];
					test.Minimum = System.Single.Parse(splitted[3], System.Globalization.CultureInfo.InvariantCulture);
					test.Maximum = System.Single.Parse(splitted[4], System.Globalization.CultureInfo.InvariantCulture);

					// The delay field is optional, so five-field lines still parse with DelayAfter
					// left at 0.
					if (splitted.Length >= 6)
						test.DelayAfter = System.Int32.Parse(splitted[5]);

					return true;
				}
				else
				{
					return false;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Wraps the expression in a generated class whose EvalCode method binds `tx` and `rx` from
		/// the argument array, compiles it in memory against system.dll, and invokes it through
		/// reflection.
		/// </summary>
		private object Eval(string code, object[] arguments)
		{
			Microsoft.CSharp.CSharpCodeProvider codeProvider = new Microsoft.CSharp.CSharpCodeProvider();
		
			System.CodeDom.Compiler.CompilerParameters parameters = new System.CodeDom.Compiler.CompilerParameters();
			parameters.ReferencedAssemblies.Add("system.dll");
			parameters.CompilerOptions = "/t:library";
			parameters.GenerateInMemory = true;
			
			System.Text.StringBuilder sb = new System.Text.StringBuilder("");
			sb.Append("using System;\n");
			sb.Append("namespace CSCodeEvaler{ \n");
			sb.Append("public class CSCodeEvaler{ \n");
			sb.Append("public object EvalCode(object[] arguments){\n");
			sb.Append("byte[] tx = (byte[])arguments[0];\n");
			sb.Append("byte[] rx = (byte[])arguments[1];\n");
			// The expression text is inserted verbatim as a return statement, so it must be a
			// single C# expression, such as "rx[0] + rx[1]".
			sb.Append("return " + code + "; \n"); 
			sb.Append("} \n");
			sb.Append("} \n");
			sb.Append("}\n");
			
			System.CodeDom.Compiler.CompilerResults results = codeProvider.CompileAssemblyFromSource(parameters, sb.ToString());

			// Only the first compiler error is reported.
			if (results.Errors.Count > 0)
			{
				this._errorMessage = results.Errors[0].ErrorText;
				this._status = Statuses.Error;
				this._result = null;
				return null;
			}

			System.Reflection.Assembly a = results.CompiledAssembly;
			object o = a.CreateInstance("CSCodeEvaler.CSCodeEvaler");

			System.Type t = o.GetType();
			System.Reflection.MethodInfo mi = t.GetMethod("EvalCode");

			object retVal = mi.Invoke(o, new object[] { arguments });

			if (Extensions.IsNumber(retVal))
			{
				this._result = System.Convert.ToSingle(retVal);
				// The range check is inclusive. For example, with Minimum 1 and Maximum 5, rx = {
				// 03 } and expression "rx[0]", the result is 3.0 and Status is Passed; a result of
				// 6 gives Failed.
				this._status = (this.Minimum <= System.Convert.ToSingle(retVal) && this.Maximum >= System.Convert.ToSingle(retVal)) ? Statuses.Passed : Statuses.Failed;
			}
			else
			{
				this._status = Statuses.Error;
				this._errorMessage = "Result is not float.";
			}

			return retVal;
		}

		/// <summary>
		/// Empty entries are dropped, so "0A--FF" still gives two bytes. A non-hex piece makes
		/// Convert.ToByte throw, and the exception is rethrown.
		/// </summary>
		public static System.Collections.Generic.List<byte> GetBytes(string text)
		{
			try
			{
				string[] byteStrings = text.Split("-".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);

				System.Collections.Generic.List<byte> byteList = new System.Collections.Generic.List<byte>();

				for (int i = 0; i < byteStrings.Length; i++)
					byteList.Add(System.Convert.ToByte(byteStrings[i], 16));
				
				return byteList;
			}
			catch
			{
				throw;
			}
		}

		#region PRIVATE

		private byte[] _txData = null;
		private byte[] _rxData = null;
		private string _description = string.Empty;
		private string _errorMessage = string.Empty;
		private string _expression = string.Empty;
		private float? _result = null;
		private float _minimum = 0.0f;
		private float _maximum = 0.0f;
		private Statuses _status = Statuses.Unknown;
		private int _delayAfter = 0;
		/// <summary>
		/// The separator between quoted CSV fields used by TryParse.
		/// </summary>
		private static string[] _delimiter = new string[] { "\",\"" };

		#endregion

		#region INTENRAL

		/// <summary>
		/// Unknown means no RX data has been evaluated. Error covers compile failures, exceptions,
		/// non-numeric results and an empty expression.
		/// </summary>
		public enum Statuses
		{
			Unknown,
			Passed,
			Failed,
			Error,
		}

		#endregion
	}
}
