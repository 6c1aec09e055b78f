/*
 * Relays node events as explorer messages published on the event aggregator. Element add and
 * remove events, and node collection key add and remove events, go through the same two private
 * helpers, so subscribers get one message type per change whichever event caused it. An add builds
 * an explorer item through the factory before publishing, while remove and move messages carry
 * only keys. Nothing is published until SubscribeNodeEvents(true) is called, and calling it with
 * false detaches the same handlers.
 */
using System;
using Caliburn.Micro;
using Foundation.Interfaces;
namespace Utilities.Collections
{
    public class VenueExplorerMediator
    {
        protected readonly INodeEvents _ncmEvents;
        protected readonly IEventAggregator _events;
        protected readonly IExplorerItemFactory _itemFactory;

        public VenueExplorerMediator(INodeEvents ncmEvents, IEventAggregator events, IExplorerItemFactory itemFactory)
        {
            // All three dependencies are required; if any is null, ArgumentException is thrown
            // before any field is set.
            if (ncmEvents == null || events == null || itemFactory == null)
            {
                throw new ArgumentException("ObservableVenueObjects constructor.");
            }

            _ncmEvents = ncmEvents;
            _events = events;
            _itemFactory = itemFactory;
        }

        /// <summary>
        /// Calling with true twice attaches each handler twice, so each event then publishes twice
        /// until the handlers are detached the same number of times.
        /// </summary>
        public void SubscribeNodeEvents(bool subscribe)
        {
            if (subscribe)
            {
                _ncmEvents.ElementAdded += ElementAdded;
                _ncmEvents.ElementRemoved += ElementRemoved;

                _ncmEvents.ElementMoved += ElementMoved;

                _ncmEvents.NodeCollectionKeyAdded += NodeCollectionKeyAdded;
                _ncmEvents.NodeCollectionKeyRemoved += NodeCollectionKeyRemoved;
            }
            else
            {
                _ncmEvents.ElementAdded -= ElementAdded;
                _ncmEvents.ElementRemoved -= ElementRemoved;

                _ncmEvents.ElementMoved -= ElementMoved;

                _ncmEvents.NodeCollectionKeyAdded -= NodeCollectionKeyAdded;
                _ncmEvents.NodeCollectionKeyRemoved -= NodeCollectionKeyRemoved;
            }
        }

        private void ElementAdded(IVenueItem item)
        {
            // Element events carry the item, so its key is read through IHaveVenueKey; the cast
            // throws InvalidCastException if the item does not implement that interface.
            ExplorerItemAdded(((IHaveVenueKey)item).Key);
        }

        private void ElementRemoved(IVenueItem item)
        {
            ExplorerItemRemoved(((IHaveVenueKey)item).Key);
        }

        private void ElementMoved(IVenueItem item, IVenueElementKey source, IVenueElementKey destination)
        {
            // The move message pairs the item's own key with the source and destination keys
            // passed in with the event.
            ExplorerItemMovedMessage msg = new ExplorerItemMovedMessage()
            {
                ItemKey = ((IHaveVenueKey)item).Key,
                SourceKey = source,
                DestinationKey = destination
            };
            _events.Publish(msg);
        }

        private void NodeCollectionKeyAdded(IVenueElementKey key)
        {
            ExplorerItemAdded(key);
        }

        private void NodeCollectionKeyRemoved(IVenueElementKey key)
        {
            ExplorerItemRemoved(key);
        }

        private void ExplorerItemAdded(IVenueElementKey key)
        {
            IVenueExplorerItem item = _itemFactory.CreateVenueExplorerItem(key);
            ExplorerItemAddedMessage msg = new ExplorerItemAddedMessage()
            {
                Item = item
            };
            _events.Publish(msg);
        }

        private void ExplorerItemRemoved(IVenueElementKey key)
        {
            ExplorerItemRemovedMessage msg = new ExplorerItemRemovedMessage()
            {
                Key = key
            };
            _events.Publish(msg);
        }
    }
}
