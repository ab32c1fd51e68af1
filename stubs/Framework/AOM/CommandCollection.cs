// Stand-in for the host's command collections and observers: plain stand-in. Observers keep menu items, buttons and links enabled as their command says.
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace BrariVan.Application.Framework.AOM
{
    public interface ICommandObserver
    {
        bool Enabled { get; set; }
    }

    // Commands by name. A module's collection hands out a clone of the registered command so
    // that every window binds its own; a window's collection hands out the instance it was given.
    public class CommandCollection : IEnumerable<ApplicationCommand>
    {
        private readonly List<ApplicationCommand> _commands = new List<ApplicationCommand>();
        private readonly bool _returnClones;

        public CommandCollection()
            : this(false)
        {
        }

        internal CommandCollection(bool returnClones)
        {
            _returnClones = returnClones;
        }

        // Null when no command of that name was added.
        public ApplicationCommand this[string name]
        {
            get
            {
                ApplicationCommand command = Find(name);
                if (command != null && _returnClones)
                {
                    return (ApplicationCommand)command.Clone();
                }
                return command;
            }
        }

        // A command with the name of one already added replaces it.
        public void Add(ApplicationCommand command)
        {
            ApplicationCommand existing = Find(command.Name);
            if (existing != null)
            {
                _commands.Remove(existing);
            }
            _commands.Add(command);
        }

        public bool Contains(string name)
        {
            return Find(name) != null;
        }

        public void ValidateCommandsState()
        {
            foreach (ApplicationCommand command in _commands.ToArray())
            {
                command.ValidateCommandState();
            }
        }

        public IEnumerator<ApplicationCommand> GetEnumerator()
        {
            return _commands.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private ApplicationCommand Find(string name)
        {
            return _commands.Find(c => c.Name == name);
        }
    }

    public class CommandObserver
    {
        // Every observer created for a command instance, so that validating the command (or a
        // collection holding it) reaches them all.
        private static readonly ConditionalWeakTable<ApplicationCommand, List<CommandObserver>> _registry =
            new ConditionalWeakTable<ApplicationCommand, List<CommandObserver>>();

        private readonly ApplicationCommand _command;
        private readonly List<ICommandObserver> _observers = new List<ICommandObserver>();

        public CommandObserver(ApplicationCommand command)
        {
            _command = command;
            if (command != null)
            {
                List<CommandObserver> observers = _registry.GetOrCreateValue(command);
                lock (observers)
                {
                    observers.Add(this);
                }
            }
        }

        public void Add(ICommandObserver observer)
        {
            if (observer != null && !_observers.Contains(observer))
            {
                _observers.Add(observer);
            }
        }

        public void Remove(ICommandObserver observer)
        {
            _observers.Remove(observer);
        }

        public void UpdateState()
        {
            if (_command == null)
            {
                return;
            }
            bool enabled = _command.IsEnabled;
            foreach (ICommandObserver observer in _observers.ToArray())
            {
                observer.Enabled = enabled;
            }
        }

        internal static void UpdateObserversOf(ApplicationCommand command)
        {
            List<CommandObserver> observers;
            if (!_registry.TryGetValue(command, out observers))
            {
                return;
            }
            CommandObserver[] snapshot;
            lock (observers)
            {
                snapshot = observers.ToArray();
            }
            foreach (CommandObserver observer in snapshot)
            {
                observer.UpdateState();
            }
        }
    }
}
