/*
 * Maps an object or a sequence onto another type with AutoMapper, through extension methods. Every
 * call builds a new MapperConfiguration holding a single source-to-target map, creates a mapper
 * from it and maps at once. Nothing has to be registered in advance, and no configuration is
 * cached or shared between calls.
 */
using System.Collections.Generic;
using AutoMapper;

namespace QUADADEX.Utility
{
    public static class AutoMapperHelper
    {
        /// <summary>
        /// 扩展方法，将对象转化为指定的目标 转化时首先需要创建一个Map映射关系 该映射关系仅在需要转化前创建一次即可
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj">待转化的对象</param>
        /// <example>
        /// var result = person.MapTo<PersonModel>();
        /// </example>
        /// <returns></returns>
        public static T MapTo<T>(this object obj)
        {
            // Null input returns default(T), which is null for reference targets, and no mapper is
            // built.
            if (obj == null) return default(T);
            //创建s源类型对目标类型的映射关系
            var mapper = new MapperConfiguration(cfg => cfg.CreateMap(obj.GetType(), typeof(T))).CreateMapper();

            return mapper.Map<T>(obj);
        }

        /// <summary>
        /// 扩展方法，IEnumerable&lt;TSource&gt;转化为List&lt;TDestination&gt;类型
        /// </summary>
        /// <typeparam name="TSource">源类型</typeparam>
        /// <typeparam name="TDestination">目标类型</typeparam>
        /// <example>
        /// var result = personList.MapToList<Person, PersonModel>();
        /// </example>
        /// <param name="source">待转化对象</param>
        /// <returns></returns>
        public static List<TDestination> MapToList<TSource, TDestination>(this IEnumerable<TSource> source)
        {
            //创建s源类型对目标类型的映射关系
            var mapper = new MapperConfiguration(cfg => cfg.CreateMap<TSource, TDestination>()).CreateMapper();

            // AutoMapper maps the list element by element with the one TSource-to-TDestination
            // map. Under AutoMapper's defaults a null source gives an empty list rather than null.
            return mapper.Map<List<TDestination>>(source);
        }

        /// <summary>
        /// 扩展方法，IEnumerable&lt;TSource&gt;转化为TDestionation[]类型
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TDestination"></typeparam>
        /// <example>
        /// var result = personList.MapToArray<Person, PersonModel>();
        /// </example>
        /// <param name="source"></param>
        /// <returns></returns>
        public static TDestination[] MapToArray<TSource, TDestination>(this IEnumerable<TSource> source)
        {
            //创建s源类型对目标类型的映射关系
            var mapper = new MapperConfiguration(cfg => cfg.CreateMap<TSource, TDestination>()).CreateMapper();
            return mapper.Map<TDestination[]>(source);
        }
    }
}
