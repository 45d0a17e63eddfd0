/*
 * Converts SignalR client hub connection states into the ConnectionState enum wrapped in mapper
 * containers. Map fills a caller-supplied container or a new one, and MapList runs Map over a
 * sequence.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.SignalR.Client;
using PacketParser.EventArgs;
using PacketParser.Mapping;

namespace SignalRCoreConnectionCore.Mappers
{
	public class ConnectionStateMapper : IItemMapper<MapperItemContainer<HubConnectionState>, MapperItemContainer<ConnectionState>>
	{
	        /// <summary>
	        /// Lazy builds the one shared mapper on first read of Instance, which by default
	        /// happens once even under concurrent access.
	        /// </summary>
	        private static Lazy<ConnectionStateMapper> instance = new Lazy<ConnectionStateMapper>();

	        public static ConnectionStateMapper Instance => instance.Value;

	        public MapperItemContainer<ConnectionState> Map(MapperItemContainer<HubConnectionState> source, MapperItemContainer<ConnectionState> destination = null)
	        {
		        destination = destination ?? new MapperItemContainer<ConnectionState>();

		        // A state without a case leaves destination.Value as it was, so a reused container
		        // keeps its earlier value.
		        switch (source.Value)
                {
                        case HubConnectionState.Connected:
                                destination.Value = ConnectionState.Connected;
                                break;
					case HubConnectionState.Connecting:
						destination.Value = ConnectionState.Connecting;
						break;
					case HubConnectionState.Disconnected:
						destination.Value = ConnectionState.Disconnected;
						break;
					case HubConnectionState.Reconnecting:
						destination.Value = ConnectionState.Reconnecting;
						break;
			}

                return destination;
	        }

	        public List<MapperItemContainer<ConnectionState>> MapList(IEnumerable<MapperItemContainer<HubConnectionState>> source, List<MapperItemContainer<ConnectionState>> destination = null)
	        {
		        destination = destination ?? new List<MapperItemContainer<ConnectionState>>();

		        // A null source returns the destination unchanged, which is an empty new list if
		        // none was passed.
		        if (source == null)
		        {
			        return destination;
		        }

		        foreach (var item in source)
		        {
			        // No destination is passed, so each item gets a fresh container; a passed list
			        // is appended to, not cleared.
			        destination.Add(Map(item));
		        }

		        return destination;
	        }
	}
}
