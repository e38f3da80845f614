/*
 * A mailbox shared by processes under one name: it holds one item at a time. Setting Content waits
 * until the box is empty and then stores the item; reading Content waits until an item is there,
 * takes it out and returns it. The item travels serialized in a file named after the mailbox in the
 * temp folder, written aside and renamed into place, so a reader never sees half of it.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

namespace ThreadMessaging
{
    public class ProcessMailBox : IMailBox
    {
        private readonly string path;
        private readonly int size;

        /// <param name="name">the mailbox name both processes open</param>
        /// <param name="size">the largest serialized item, in bytes</param>
        public ProcessMailBox(string name, int size)
        {
            this.path = Path.Combine(Path.GetTempPath(), name + ".mailbox");
            this.size = size;
        }

        public object Content
        {
            get
            {
                while (true)
                {
                    try
                    {
                        byte[] data = File.ReadAllBytes(this.path);
                        File.Delete(this.path);
                        return new BinaryFormatter().Deserialize(new MemoryStream(data));
                    }
                    catch (FileNotFoundException)
                    {
                        Thread.Sleep(5);
                    }
                }
            }
            set
            {
                var stream = new MemoryStream();
                new BinaryFormatter().Serialize(stream, value);
                if (stream.Length > this.size)
                {
                    throw new ArgumentException("the item is larger than the mailbox");
                }
                string aside = this.path + "." + Guid.NewGuid().ToString("N");
                File.WriteAllBytes(aside, stream.ToArray());
                while (true)
                {
                    try
                    {
                        File.Move(aside, this.path);
                        return;
                    }
                    catch (IOException)
                    {
                        Thread.Sleep(5);
                    }
                }
            }
        }
    }

    /// <summary>
    /// the container that controls the systems which report through IReliability
    /// </summary>
    public class DumpContainer
    {
    }
}
