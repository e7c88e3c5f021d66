/*
 * Holds ordered string values as Sequence and Value pairs in ResourceParameterSet, a List with
 * helpers that create and append them.
 */
using System;
using System.Collections.Generic;

namespace Ixdetec.Shared.Model
{
	public class ResourceParameter
	{
		public const string SequencePropertyName = "Sequence";
		public const string ValuePropertyName = "Value";

		public ResourceParameter ()
		{

		}

		public ResourceParameter (System.Int32 sequence, System.String value)
		{
			Sequence = sequence;
			Value = value;
		}
		public System.Int32 Sequence
		{
			get;
			set;
		}
		public System.String Value
		{
			get;
			set;
		}
	}

	public class ResourceParameterSet
		: List<ResourceParameter>
	{

		public ResourceParameterSet() 
			: base ()
		{
		}

		public ResourceParameterSet(IEnumerable<ResourceParameter> items) 
			: base (items)
		{
		}

		public ResourceParameter Add()
		{
			var item = new ResourceParameter();
			Add(item);
			return item;
		}

		public ResourceParameter Add(System.Int32 sequence, System.String value)
		{
			var item = new ResourceParameter(sequence, value);
			Add(item);
			return item;
		}

		/// <summary>
		/// Uses the current Count as the sequence, so on an empty set Add("a") then Add("b") gives
		/// sequences 0 and 1. After items with other explicit sequences have been added, numbers
		/// can repeat. Unlike the other Add overloads, it returns nothing.
		/// </summary>
		public void Add(string value)
		{
			Add(Count, value);
		}
	}
}
