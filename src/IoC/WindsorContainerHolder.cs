/*
 * Holds one process-wide Windsor container shared by reference counting. CreateInstance builds and
 * registers the container on the first call and counts each caller. DisposeInstance releases a
 * count and disposes the container when the count returns to zero. Both run under one lock.
 */
using Castle.Windsor;

namespace ZalsaRen.Integration.Sanction.IoC
{
    public static class WindsorContainerHolder
    {
        private static object instanceLock = new object();
        private static IWindsorContainer instance;
        private static int refCount;

        public static IWindsorContainer Instance
        {
            // Read without the lock; returns null before the first CreateInstance and after the
            // final DisposeInstance.
            get { return instance; }
        }

        public static void CreateInstance()
        {
            lock (instanceLock)
            {
                CreateInstanceIfNotAlreadyCreated();
                refCount++;
            }
        }

        public static void DisposeInstance()
        {
            lock (instanceLock)
            {
                refCount--;
                DisposeInstanceIfThereAreNoMoreReferences();
            }
        }

        private static void CreateInstanceIfNotAlreadyCreated()
        {
            if (instance == null)
            {
                instance = new WindsorContainer();
                DependencyRegistration.Register(instance);
            }
        }

        private static void DisposeInstanceIfThereAreNoMoreReferences()
        {
            if (refCount == 0)
            {
                instance.Dispose();
                instance = null;
            }
        }
    }
}
