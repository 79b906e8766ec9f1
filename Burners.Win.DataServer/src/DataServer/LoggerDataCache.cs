using System;
using System.Collections;
using Burners.Diagnostics;
using Burners.LogPackage;
using Burners.Model;

namespace Burners.DataServer
{
	/// <summary>
	/// Memoria caché de tendencias.
	/// </summary>
	class LoggerDataCache
	{
        /// <summary>
        /// Capacidad de la cola de tendencias.
        /// </summary>
        internal const int MaxQueuePackages = 3600;

        /// <summary>
        /// Cola de datos tendencias.
        /// </summary>
        private Queue _trendsDataQueue;

        /// <summary>
        /// Cola de timestamps de tendencias.
        /// </summary>
        private Queue _trendsTimestampQueue;

        /// <summary>
        /// Inicia instancia de una memoria caché de tendencias.
        /// </summary>
        internal LoggerDataCache()
        {
            // Inicializa las colas.
            _trendsDataQueue = new Queue(MaxQueuePackages);
            // Both queues must always hold the same number of items in the same order, because
            // each timestamp is matched to its data by position.
            _trendsTimestampQueue = new Queue(MaxQueuePackages);
        }

        /// <summary>
        /// Cantidad de tendencias almacenadas en la memoria caché.
        /// </summary>
        internal int Count
        {
            // Counts timestamps, which equals the data count only while both queues are changed
            // together.
            get { return _trendsTimestampQueue.Count; }
        }

        /// <summary>
        /// Agrega una tendencia en la memoria caché.
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="p"></param>
        internal void Push(DateTime ts, Package p)
        {
            // Si sobrepasa la capacidad de la memoria caché.
            if (_trendsDataQueue.Count == MaxQueuePackages)
            {
                // Elimina la tendencia inicial.
                _trendsDataQueue.Dequeue();
                // Both queues drop their oldest entry together; dropping only one would shift
                // every later timestamp onto the wrong data.
                _trendsTimestampQueue.Dequeue();
            }

            // Agrega la nueva tendencia.
            _trendsDataQueue.Enqueue(p.RawData);
            // With a capacity of 3600, one push per second keeps one hour; the 3601st push evicts
            // the first.
            _trendsTimestampQueue.Enqueue(ts);
        }

        /// <summary>
        /// Devuelve la fecha más antigua almacenada.
        /// </summary>
        /// <returns></returns>
        internal DateTime PeekDate()
        {
            // Throws InvalidOperationException when the cache is empty; check Count first.
            return (DateTime)_trendsTimestampQueue.Peek();
        }

        /// <summary>
        /// Devuelve todas las tendencias almacenadas en la memoria caché.
        /// </summary>
        /// <param name="dates"></param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        internal bool GetAll(out DateTime[] dates, out object[] buffer)
        {
            // Convertimos a DateTime[]
            dates = Array.ConvertAll(_trendsTimestampQueue.ToArray(), delegate(object obj)
                {
                    return (DateTime) obj;
                });
            buffer = _trendsDataQueue.ToArray();
            // Always returns true; an empty cache yields two empty arrays.
            return true;
        }

        /// <summary>
        /// Elimina todas las tendencias de la memoria caché.
        /// </summary>
        internal void Clear()
        {
            // Vació de datos.
            _trendsTimestampQueue.Clear();
            // Both queues are emptied so they stay the same length.
            _trendsDataQueue.Clear();
        }
	}
}
