/*
 * Describes an activity record as a plain property bag and adds ActivitySet, a List of them. An
 * object is filled either property by property after the parameterless constructor or all at once
 * through the ten-argument constructor, which ActivitySet.Add mirrors argument for argument.
 * Nothing validates values: the nullable ids may stay null, and Type holds a raw int.
 */
using System;
using System.Collections.Generic;

namespace Ixdetec.Shared.Model
{
	public class Activity
	{
		/// <summary>
		/// Each constant's value is the exact name of the property it pairs with, so renaming a
		/// property without changing its constant leaves the two out of step.
		/// </summary>
		public const string IdPropertyName = "Id";
		public const string UserIdPropertyName = "UserId";
		public const string ContactIdPropertyName = "ContactId";
		public const string IxdetecIdPropertyName = "IxdetecId";
		public const string ResourceKeyPropertyName = "ResourceKey";
		public const string ResourceParametersPropertyName = "ResourceParameters";
		public const string TypePropertyName = "Type";
		public const string CreatedPropertyName = "Created";
		public const string ModifiedPropertyName = "Modified";
		public const string IsActivePropertyName = "IsActive";

		public Activity ()
		{

		}

		public Activity (System.Guid id, System.Nullable<System.Guid> userId, System.Nullable<System.Guid> contactId, System.Nullable<System.Guid> ixdetecId, System.String resourceKey, System.String resourceParameters, System.Int32 type, System.Int64 created, System.Int64 modified, System.Boolean isActive)
		{
			Id = id;
			UserId = userId;
			ContactId = contactId;
			IxdetecId = ixdetecId;
			ResourceKey = resourceKey;
			ResourceParameters = resourceParameters;
			Type = type;
			Created = created;
			Modified = modified;
			IsActive = isActive;
		}
		public System.Guid Id
		{
			get;
			set;
		}
		public System.Nullable<System.Guid> UserId
		{
			get;
			set;
		}
		public System.Nullable<System.Guid> ContactId
		{
			get;
			set;
		}
		public System.Nullable<System.Guid> IxdetecId
		{
			get;
			set;
		}
		public System.String ResourceKey
		{
			get;
			set;
		}
		public System.String ResourceParameters
		{
			get;
			set;
		}
		/// <summary>
		/// Stored as a plain int. ToActivityType turns 0 to 5 into ActivityType and throws
		/// ArgumentException for anything else.
		/// </summary>
		public System.Int32 Type
		{
			get;
			set;
		}
		public System.Int64 Created
		{
			get;
			set;
		}
		public System.Int64 Modified
		{
			get;
			set;
		}
		public System.Boolean IsActive
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Adds only construction helpers to List&lt;Activity&gt;. Items keep insertion order, and
	/// duplicates are not checked.
	/// </summary>
	public class ActivitySet
		: List<Activity>
	{

		public ActivitySet() 
			: base ()
		{
		}

		public ActivitySet(IEnumerable<Activity> items) 
			: base (items)
		{
		}

		/// <summary>
		/// Creates an all-default Activity, appends it and returns the same instance, so setting
		/// its properties afterwards changes the stored item.
		/// </summary>
		public Activity Add()
		{
			var item = new Activity();
			Add(item);
			return item;
		}

		public Activity Add(System.Guid id, System.Nullable<System.Guid> userId, System.Nullable<System.Guid> contactId, System.Nullable<System.Guid> ixdetecId, System.String resourceKey, System.String resourceParameters, System.Int32 type, System.Int64 created, System.Int64 modified, System.Boolean isActive)
		{
			var item = new Activity(id, userId, contactId, ixdetecId, resourceKey, resourceParameters, type, created, modified, isActive);
			Add(item);
			return item;
		}
	}
}
