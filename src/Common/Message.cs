/*
 * Holds a message string and its parameters; the string and params constructors chain down to the
 * enumerable one, which assigns both properties.
 */
using System.Collections.Generic;
using System.Linq;

namespace Boomerang.Common
{
	public class Message
	{
		/// <summary>
		/// Leaves MessageString and Parameters null.
		/// </summary>
		public Message()
		{

		}

		/// <summary>
		/// Passes an empty array, so Parameters is an empty sequence rather than null.
		/// </summary>
		public Message(string messageString)
			: this(messageString, new object[] { })
		{

		}

		public Message(string messageString, params object[] parameters)
			: this(messageString, parameters.AsEnumerable())
		{

		}

		public Message(string messageString, IEnumerable<object> parameters)
		{
			this.MessageString = messageString;
			this.Parameters = parameters;
		}

		public string MessageString
		{
			get;
			set;
		}

		public IEnumerable<object> Parameters
		{
			get;
			set;
		}
	}
}
