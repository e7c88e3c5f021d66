/*
 * Names one party to invite by a Guid Id and a Type string, and collects such entries in
 * InviteeToAddSet. ToInviteeType accepts only "USER" or "CONTACT" in capitals, so any other Type
 * makes that conversion throw.
 */
using System;
using System.Collections.Generic;

namespace Ixdetec.Shared.Model
{
	public class InviteeToAdd
	{
		public const string IdPropertyName = "Id";
		public const string TypePropertyName = "Type";

		public InviteeToAdd ()
		{

		}

		public InviteeToAdd (System.Guid id, System.String type)
		{
			Id = id;
			Type = type;
		}
		public System.Guid Id
		{
			get;
			set;
		}
		public System.String Type
		{
			get;
			set;
		}
	}

	public class InviteeToAddSet
		: List<InviteeToAdd>
	{

		public InviteeToAddSet() 
			: base ()
		{
		}

		public InviteeToAddSet(IEnumerable<InviteeToAdd> items) 
			: base (items)
		{
		}

		public InviteeToAdd Add()
		{
			var item = new InviteeToAdd();
			Add(item);
			return item;
		}

		public InviteeToAdd Add(System.Guid id, System.String type)
		{
			var item = new InviteeToAdd(id, type);
			Add(item);
			return item;
		}
	}
}
