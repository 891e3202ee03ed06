// Small working replacement for the networking SDK's core types that src/ calls: entity and client
// ids, simulation frames, the component, command and input contracts, the interfaces Definition
// implements, the client contract and the logger.
using System;
using System.Collections.Generic;
using Coherence.Brook;
using Coherence.Connection;
using Coherence.Entity;
using Coherence.ProtocolDef;

namespace Coherence
{
    public enum MessageTarget { AuthorityOnly }

    public enum AuthorityType { None, State, Input, Full }

    public interface IClient
    {
        void UpdateComponents(SerializeEntityID entity, ICoherenceComponentData[] components, uint[] fieldMasks);
        void RemoveComponents(SerializeEntityID entity, uint[] componentTypes);
        void SendInput(IEntityInput input, long frame, SerializeEntityID entity);
    }
}

namespace Coherence.Entity
{
    public readonly struct SerializeEntityID
    {
        public readonly uint Value;

        public SerializeEntityID(uint value) { Value = value; }

        public override string ToString() => $"Entity({Value})";
    }

    public interface ICoherenceComponentData
    {
        uint GetComponentType();
        ICoherenceComponentData MergeWith(ICoherenceComponentData data, uint mask);
    }
}

namespace Coherence.Connection
{
    public enum ClientID : uint { }
}

namespace Coherence.SimulationFrame
{
    public struct AbsoluteSimulationFrame
    {
        public long Frame;

        public override string ToString() => Frame.ToString();
    }
}

namespace Coherence.ProtocolDef
{
    public interface IEntityCommand
    {
        MessageTarget Routing { get; }
        uint GetComponentType();
    }

    public interface IEntityInput
    {
        uint GetComponentType();
    }

    /// <summary>An input with the simulation frame it belongs to, as WriteInput takes it.</summary>
    public struct InputData : IEntityInput
    {
        public IEntityInput Input;
        public long Frame;

        public uint GetComponentType() => Input.GetComponentType();
    }

    public interface IDefinition : ISchemaSpecificComponentDeserialize, ISchemaSpecificComponentSerialize, IAuthorityManagement, IBuiltInComponentAccess
    {
    }

    public interface ISchemaSpecificComponentDeserialize
    {
        (ICoherenceComponentData data, uint changedFieldsMask, uint? serverFrame) ReadComponentUpdate(uint componentType, IInBitStream bitStream, Log.Logger logger);
        (IEntityCommand command, SerializeEntityID entityId, MessageTarget messageTarget)[] ReadCommands(IInBitStream bitStream, Log.Logger logger);
        (IEntityInput input, long frame, SerializeEntityID entityId)[] ReadInputs(IInBitStream bitStream, Log.Logger logger);
    }

    public interface ISchemaSpecificComponentSerialize
    {
        void WriteComponentUpdate(ICoherenceComponentData data, uint mask, IOutProtocolBitStream protocolStream, Log.Logger logger);
        void WriteCommand(IEntityCommand data, uint commandType, IOutProtocolBitStream bitStream, Log.Logger logger);
        void WriteInput(IEntityInput data, uint inputType, IOutProtocolBitStream bitStream, Log.Logger logger);
    }

    public interface IAuthorityManagement
    {
        IEntityCommand CreateAuthorityRequest(ClientID requester, AuthorityType authType);
        bool TryGetAuthorityRequestCommand(IEntityCommand entityCommand, out ClientID requester, out AuthorityType authType);
        IEntityCommand CreateAuthorityTransfer(ClientID newAuthority, bool accepted, AuthorityType authType);
        bool TryGetAuthorityTransferCommand(IEntityCommand entityCommand, out ClientID newAuthority, out bool transferAccepted, out AuthorityType authType);
        IEntityCommand CreateAdoptOrphanCommand();
    }

    public interface IBuiltInComponentAccess
    {
        ICoherenceComponentData GeneratePersistenceData();
        ICoherenceComponentData GenerateCoherenceUUIDData(string uuid);
        ICoherenceComponentData GenerateGlobalQueryComponent();
        string ExtractCoherenceUUID(ICoherenceComponentData data);
        bool IsConnectedEntity(ICoherenceComponentData data);
        SerializeEntityID ExtractConnectedEntityID(ICoherenceComponentData data);
        string ExtractCoherenceTag(ICoherenceComponentData data);
    }
}

namespace Coherence.Log
{
    /// <summary>Prints each warning and error and keeps it in Lines, which its With loggers share.</summary>
    public class Logger
    {
        readonly string context;
        public readonly List<string> Lines;

        public Logger(string context) : this(context, new List<string>()) { }

        Logger(string context, List<string> lines)
        {
            this.context = context;
            Lines = lines;
        }

        public Logger With<T>() => new Logger(typeof(T).Name, Lines);

        public void Warning(string message) => Write("Warning", message);

        public void Error(string message) => Write("Error", message);

        void Write(string level, string message)
        {
            var line = $"{level} {context}: {message}";
            Lines.Add(line);
            Console.WriteLine(line);
        }
    }
}

namespace Coherence.Utils
{
    using UnityEngine;

    /// <summary>The stand-in SDK writes the engine's value types as they are, so these hand them on.</summary>
    public static class ValueConversions
    {
        public static Vector2 ToCoreVector2(this Vector2 v) => v;
        public static Vector2 ToUnityVector2(this Vector2 v) => v;
        public static Vector3 ToCoreVector3(this Vector3 v) => v;
        public static Vector3 ToUnityVector3(this Vector3 v) => v;
        public static Quaternion ToCoreQuaternion(this Quaternion q) => q;
        public static Quaternion ToUnityQuaternion(this Quaternion q) => q;
        public static Color ToCoreColor(this Color c) => c;
        public static Color ToUnityColor(this Color c) => c;
    }
}

// Namespaces that src/ imports and takes nothing from; each needs one type to exist.
namespace Coherence.Common { static class Namespace { } }
namespace Coherence.Collections { static class Namespace { } }
namespace Coherence.Schema { static class Namespace { } }
namespace Coherence.Runtime { static class Namespace { } }
namespace Coherence.Assertions { public static class Assert { } }
