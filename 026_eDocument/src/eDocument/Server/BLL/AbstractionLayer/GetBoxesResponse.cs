/*
 * Returns form boxes as name and id pairs, in the handler's name order.
 */
using System;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
	public class GetBoxesResponse : Response
	{
		public Box[] Boxes { get; set; }

		public class Box
		{
			public Box() { }

			public Box(string name, Guid id)
			{
				Name = name;
				Id = id;
			}
			public string Name { get; set; }
			public Guid Id { get; set; }
		}
	}
}
