// Part of the stand-in PELDEBEX server: its plain behaviour. Save, insert, update, refresh, sync keep an object in memory
// by its Id (a save that returns a Guid gives the Id; a parameter named delete… names what to remove; a "long" form such
// as ScanLong keeps the object it carries; an object without an Id is a setting, the one of its type that a get without
// arguments reads); get, read find it by Id (or an Entity's Id), or by key: the properties named as the call's string
// parameters (a Get without arguments finds the one kept object of its type); a kept object also answers as its
// …ListView, …Short, …Owner or …Long row (the same Id and like-named properties) or as the long form that carries it
// (e.g. EmailLong); lists give the kept objects of the asked type, or those rows, and maps by Id (paged where a
// PageSortFilter is given, which is written out, sent as a file with LargeQueryException when longer than the limit:
// rows with their own layout in that layout, except for the four methods whose readers read the plain serialized list,
// LoadRecentProjectsByUserId, FindAllParticipantsFromProjectId, CategoriesFromParentId and LoadAllEntitiesByInvoiceId);
// delete removes (by key where the call takes strings); Begin… gives a request id whose progress moves over a few polls
// before End… gives the result; anything else answers the empty or default value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization.Formatters.Binary;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Object;

namespace StandInServer
{
    public partial class StandInServices
    {
        private static readonly string[] PlainLayoutLists = { "LoadRecentProjectsByUserId", "FindAllParticipantsFromProjectId", "CategoriesFromParentId", "LoadAllEntitiesByInvoiceId" };
        private readonly object _lock = new object();
        private readonly Dictionary<Guid, object> _kept = new Dictionary<Guid, object>();
        private readonly Dictionary<Guid, int> _pollsByRequest = new Dictionary<Guid, int>();
        private readonly Dictionary<Type, object> _settings = new Dictionary<Type, object>();
        private readonly string _user;
        private readonly string _password;
        private readonly string _filesFolder;
        private readonly int _largeResultLimit;
        private readonly int _port;

        public StandInServices(int port, string user, string password, string filesFolder, int largeResultLimit)
        {
            _port = port;
            _user = user;
            _password = password;
            _filesFolder = filesFolder;
            _largeResultLimit = largeResultLimit;
        }

        public object Invoke(IMethodCallMessage call, object[] args)
        {
            var method = (MethodInfo)call.MethodBase;
            Console.WriteLine($"{method.DeclaringType?.Name}.{method.Name}");
            lock (_lock)
            {
                if (TryAnswerService(method, call.Uri ?? string.Empty, args, out var answer))
                {
                    return answer;
                }

                return AnswerPlainly(method, args);
            }
        }

        private object AnswerPlainly(MethodInfo method, object[] args)
        {
            var name = method.Name;
            var returnType = method.ReturnType;

            if (name.StartsWith("Begin"))
            {
                if (IsOneOf(name.Substring(5), "Save", "Insert", "Update", "SaveOrUpdate", "Add", "Create"))
                {
                    foreach (var arg in args)
                    {
                        Keep(arg, typeof(void));
                    }
                }

                var requestId = Guid.NewGuid();
                _pollsByRequest[requestId] = 0;
                return returnType == typeof(Guid) ? requestId : DefaultOf(returnType);
            }

            if (name.StartsWith("End") && args.Length > 0 && args[0] is Guid)
            {
                _pollsByRequest.Remove((Guid)args[0]);
                return AnswerList(returnType, args, name) ?? (returnType.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(returnType) : DefaultOf(returnType));
            }

            if (name == "GetProgress" && args.Length == 1 && args[0] is Guid progressRequestId)
            {
                return Progress(progressRequestId, returnType);
            }

            if (IsOneOf(name, "Save", "Insert", "Update", "SaveOrUpdate", "Add", "Create", "Refresh", "Sync"))
            {
                object saved = null;
                var parameters = method.GetParameters();
                for (var i = 0; i < args.Length; i++)
                {
                    if (parameters[i].Name.StartsWith("delete"))
                    {
                        Forget(args[i]);
                        continue;
                    }

                    saved = Keep(args[i], returnType) ?? saved;
                }

                return saved ?? DefaultOf(returnType);
            }

            if (IsOneOf(name, "Delete", "Remove"))
            {
                foreach (var arg in method.GetParameters().Any(parameter => parameter.ParameterType == typeof(string)) ? KeptByKey(typeof(object), method, args) : args.ToList())
                {
                    Forget(arg);
                }

                return DefaultOf(returnType);
            }

            var list = AnswerList(returnType, args, name);
            if (list != null)
            {
                return list;
            }

            if (args.Length == 0 && _settings.TryGetValue(returnType, out var setting))
            {
                return setting;
            }

            if (name == "Get" && args.Length == 0)
            {
                // A one-of-a-kind object (e.g. the invoice company) is read without an Id.
                return _kept.Values.LastOrDefault(returnType.IsInstanceOfType) ?? DefaultOf(returnType);
            }

            var id = args.OfType<Guid>().Concat(args.OfType<Entity>().Select(entity => entity.Id)).FirstOrDefault();
            if (id != Guid.Empty && _kept.TryGetValue(id, out var kept) && (returnType.IsInstanceOfType(kept) ? kept : AsLongForm(kept, returnType) ?? Shaped(returnType, kept)) is object found)
            {
                return found;
            }

            return KeptByKey(returnType, method, args).FirstOrDefault() ?? DefaultOf(returnType);
        }

        private static bool IsOneOf(string name, params string[] verbs)
        {
            return verbs.Any(verb => name == verb || name.StartsWith(verb) && name.Length > verb.Length && char.IsUpper(name[verb.Length]));
        }

        private object Keep(object arg, Type returnType)
        {
            switch (arg)
            {
                case IObjectBase item:
                    if (item.Id == Guid.Empty)
                    {
                        item.Id = Guid.NewGuid();
                    }

                    if (_kept.TryGetValue(item.Id, out var fuller) && Regex.IsMatch(item.GetType().Name, "(ListView|Short|Owner)$") && Stem(fuller.GetType()) == Stem(item.GetType()))
                    {
                        // A row of a kept entity (e.g. a roster's list view) updates the entity, which stays kept whole.
                        CopyLikeNamed(item, fuller);
                    }
                    else
                    {
                        _kept[item.Id] = item;
                    }

                    return returnType == typeof(Guid) ? item.Id : returnType.IsInstanceOfType(item) ? item : (object)null;
                case null:
                    return null;
            }

            var type = arg.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(UpdateBag<>))
            {
                foreach (var item in Items(type.GetProperty("Inserted").GetValue(arg)).Concat(Items(type.GetProperty("Updated").GetValue(arg))))
                {
                    Keep(item, typeof(void));
                }

                foreach (var item in Items(type.GetProperty("Deleted").GetValue(arg)))
                {
                    Forget(item);
                }

                return returnType.IsInstanceOfType(arg) ? arg : null;
            }

            if (arg is IEnumerable items && !(arg is string))
            {
                foreach (var item in items)
                {
                    Keep(item, typeof(void));
                }

                return returnType.IsInstanceOfType(arg) ? arg : null;
            }

            // A "long" form (e.g. ScanLong) carries the object to keep in a property.
            var parts = type.GetProperties().Where(p => typeof(IObjectBase).IsAssignableFrom(p.PropertyType)).ToList();
            if (parts.Count > 0)
            {
                object keptPart = null;
                foreach (var property in parts)
                {
                    keptPart = Keep(property.GetValue(arg), returnType) ?? keptPart;
                }

                return keptPart;
            }

            // Anything else without an Id (e.g. note settings) is a setting: the one kept of its type.
            if (type.IsClass && !(arg is string))
            {
                _settings[type] = arg;
            }

            return null;
        }

        private void Forget(object arg)
        {
            switch (arg)
            {
                case Guid id:
                    _kept.Remove(id);
                    return;
                case string _:
                case null:
                    return;
                case IEnumerable items:
                    foreach (var item in items)
                    {
                        Forget(item);
                    }

                    return;
            }

            if (arg.GetType().GetProperty("Id")?.GetValue(arg) is Guid itemId)
            {
                _kept.Remove(itemId);
            }
        }

        private static IEnumerable<object> Items(object list)
        {
            return list is IEnumerable items ? items.Cast<object>() : Enumerable.Empty<object>();
        }

        /// <summary>The kept objects of the element type of a list return type, or null when the return type is no list.</summary>
        private object AnswerList(Type returnType, object[] args, string methodName)
        {
            if (returnType.IsGenericType && returnType.GetGenericTypeDefinition() == typeof(IDictionary<,>) && returnType.GetGenericArguments()[0] == typeof(Guid))
            {
                var byId = (IDictionary)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(returnType.GetGenericArguments()));
                _kept.Values.Where(returnType.GetGenericArguments()[1].IsInstanceOfType).ToList().ForEach(item => byId[((IObjectBase)item).Id] = item);
                return byId;
            }

            var elementType = ElementTypeOf(returnType, out var isListResponse);
            if (elementType == null)
            {
                return null;
            }

            var ids = args.OfType<IEnumerable<Guid>>().FirstOrDefault()?.ToList();
            var kept = _kept.Values.Where(elementType.IsInstanceOfType).ToList();
            if (kept.Count == 0)
            {
                // Rows of another shape (list view, short, owner, long) of what was kept: the same Ids.
                kept = _kept.Values.Select(item => Shaped(elementType, item)).Where(row => row != null).ToList();
            }

            var items = kept
                .Where(item => ids == null || item is IObjectBase row && ids.Contains(row.Id)).ToList();
            var total = items.Count;
            var page = args.OfType<PageSortFilter>().FirstOrDefault();
            if (page != null)
            {
                Console.WriteLine($"  page {page.PageNumber} size {page.PageSize} sort {string.Join(", ", page.Sorters?.Select(sorter => $"{sorter.Field} {sorter.Direction}") ?? new string[0])}"
                    + $" filter {string.Join(", ", page.Filters?.Select(filter => $"{filter.Field} {filter.Operation} {filter.Value}") ?? new string[0])}");
            }

            if (page != null && page.PageSize > 0)
            {
                items = items.Skip(Math.Max(0, page.PageNumber - 1) * page.PageSize).Take(page.PageSize).ToList();
            }

            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elementType));
            items.ForEach(item => list.Add(item));
            object result = list;
            if (isListResponse)
            {
                result = Activator.CreateInstance(returnType, list, total);
            }
            else if (returnType.IsArray)
            {
                var array = Array.CreateInstance(elementType, list.Count);
                list.CopyTo(array, 0);
                result = array;
            }

            if (list.Count > _largeResultLimit)
            {
                var fileName = Guid.NewGuid().ToString("N") + ".lq";
                using (var file = File.Create(Path.Combine(_filesFolder, fileName)))
                {
                    if (!isListResponse && typeof(ICustomBinarySerializable).IsAssignableFrom(elementType) && !PlainLayoutLists.Contains(methodName))
                    {
                        // The rows' own layout (see ICustomBinarySerializable): an Int32 count, then each row's Serialize data.
                        var writer = new BinaryWriter(file);
                        writer.Write(list.Count);
                        list.Cast<ICustomBinarySerializable>().ToList().ForEach(row => row.Serialize(writer));
                        writer.Flush();
                    }
                    else
                    {
                        new BinaryFormatter().Serialize(file, result);
                    }
                }

                throw new LargeQueryException(fileName);
            }

            return result;
        }

        private static string Stem(Type type)
        {
            return Regex.Replace(type.Name, "(ListView|Long|Short|Owner)$", string.Empty);
        }

        /// <summary>The kept objects of a type whose properties named as the call's string parameters hold its values (a read or delete by key).</summary>
        private List<object> KeptByKey(Type type, MethodInfo method, object[] args)
        {
            var keys = method.GetParameters().Where(parameter => parameter.ParameterType == typeof(string)).ToList();
            return _kept.Values.Where(item => keys.Count > 0 && type.IsInstanceOfType(item) && keys.All(key =>
                Equals(item.GetType().GetProperty(key.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)?.GetValue(item), args[key.Position]))).ToList();
        }

        /// <summary>The "long" form (e.g. EmailLong) that carries a kept object (an Email) in a property; else null.</summary>
        private static object AsLongForm(object kept, Type longType)
        {
            var part = longType.GetProperties().FirstOrDefault(p => p.CanWrite && p.PropertyType == kept.GetType());
            if (part == null || longType.GetConstructor(Type.EmptyTypes) == null)
            {
                return null;
            }

            var longForm = Activator.CreateInstance(longType);
            part.SetValue(longForm, kept);
            if (longForm is IObjectBase withId)
            {
                withId.Id = ((IObjectBase)kept).Id;
            }

            return longForm;
        }

        /// <summary>
        /// A kept object as the asked type: itself, or the same row in another shape (an entity and its …ListView, …Short,
        /// …Owner or …Long): a new object of that type with the same Id and the values of its same-named properties; else null.
        /// </summary>
        private static object Shaped(Type type, object item)
        {
            if (type.IsInstanceOfType(item))
            {
                return item;
            }

            if (Stem(item.GetType()) != Stem(type) || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null)
            {
                return null;
            }

            return CopyLikeNamed(item, Activator.CreateInstance(type));
        }

        /// <summary>Copies the values of the like-named properties of one object into another.</summary>
        private static object CopyLikeNamed(object from, object to)
        {
            foreach (var property in to.GetType().GetProperties().Where(property => property.CanWrite))
            {
                var source = from.GetType().GetProperty(property.Name);
                if (source != null && property.PropertyType.IsAssignableFrom(source.PropertyType))
                {
                    property.SetValue(to, source.GetValue(from));
                }
            }

            return to;
        }

        private static Type ElementTypeOf(Type type, out bool isListResponse)
        {
            isListResponse = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ListResponse<>);
            if (isListResponse)
            {
                return type.GetGenericArguments()[0];
            }

            if (type.IsArray)
            {
                return type.GetElementType() == typeof(byte) ? null : type.GetElementType();
            }

            if (type.IsGenericType && type.GetGenericArguments().Length == 1 && type.IsAssignableFrom(typeof(List<>).MakeGenericType(type.GetGenericArguments())))
            {
                var elementType = type.GetGenericArguments()[0];
                return typeof(IObjectBase).IsAssignableFrom(elementType) || !elementType.IsValueType && elementType != typeof(string) ? elementType : null;
            }

            return null;
        }

        private static object DefaultOf(Type type)
        {
            if (type == typeof(void))
            {
                return null;
            }

            if (type.IsValueType)
            {
                return Activator.CreateInstance(type);
            }

            if (type.IsArray)
            {
                return Array.CreateInstance(type.GetElementType(), 0);
            }

            if (type.IsGenericType && type.GetGenericArguments().Length == 1 && type.IsAssignableFrom(typeof(List<>).MakeGenericType(type.GetGenericArguments())))
            {
                return Activator.CreateInstance(typeof(List<>).MakeGenericType(type.GetGenericArguments()));
            }

            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ListResponse<>))
            {
                return Activator.CreateInstance(type);
            }

            return null;
        }
    }
}
